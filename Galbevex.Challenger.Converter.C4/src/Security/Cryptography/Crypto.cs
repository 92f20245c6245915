/*
 * Offers a single shared instance that turns strings into hex ciphertext and back. It uses UTF-8,
 * the AES-256 encryptor and a fixed key and IV.
 */
using System.Text;

namespace Galbevex.Challenger.Converter.C4.Security.Cryptography;

public sealed class Crypto
{
    static Crypto()
    {
        Instance = new Crypto();
    }

    private readonly string _key = "YOUR_ENCRYPTION_KEY";
    /// <summary>
    /// Sixteen bytes, matching the IV length that the encryptor checks for its 128-bit block.
    /// </summary>
    private readonly byte[] _iv = new byte[(128 / 8)];
    private readonly IEncryption _aes256Encryptor = new Aes256Encryption();

    private Crypto()
    {
    }

    public static Crypto Instance { get; }

    public string Decrypt(string inputString)
    {
        var inputBytes = GetByteArray(inputString);
        var encryptBytes = _aes256Encryptor.DecryptData(inputBytes, 0, inputBytes.Length, _key, _iv);
        return ToString(encryptBytes);
    }

    /// <summary>
    /// An empty string, or one made only of null characters, trims to zero bytes, which the
    /// encryptor rejects with ArgumentNullException.
    /// </summary>
    public string Encrypt(string inputString)
    {
        var inputBytes = FromString(inputString);
        var encryptBytes = _aes256Encryptor.EncryptData(inputBytes, 0, inputBytes.Length, _key, _iv);
        return FromByteArray(encryptBytes);
    }

    private byte[] GetByteArray(string hexString) => Convert.FromHexString(hexString);

    private string FromByteArray(byte[] inputArray) => Convert.ToHexString(inputArray);

    /// <summary>
    /// Trimming strips the zero bytes that zero padding leaves after the text.
    /// </summary>
    private string ToString(byte[] byteArray) => Encoding.UTF8.GetString(byteArray).Trim('\0');

    private byte[] FromString(string inputString) => Encoding.UTF8.GetBytes(inputString.Trim('\0'));
}
