/*
 * Encrypts and decrypts byte ranges with a symmetric algorithm whose sizes, padding and instance
 * come from a derived class. The public methods check the buffer, key, IV and range, then hand off
 * to virtual raw methods. Those build the algorithm, widen the string key to the key size and
 * stream the data through a CryptoStream into memory. One encrypt overload lets the algorithm
 * supply the IV and returns it with the ciphertext; the other takes the caller's IV.
 */
using System.Security.Cryptography;
using System.Text;

namespace Galbevex.Challenger.Converter.C4.Security.Cryptography;

public abstract class EncryptionBase : IEncryption
{
    protected abstract int KeySizeValue { get; }

    protected abstract int BlockSizeValue { get; }

    /// <summary>
    /// Gets the type of the padding mode.
    /// </summary>
    /// <value>
    /// The type of the padding mode.
    /// </value>
    protected abstract PaddingMode PaddingMode { get; }

    /// <summary>
    /// Creates the algorithm.
    /// </summary>
    /// <returns></returns>
    protected abstract SymmetricAlgorithm CreateAlgorithm();

    /// <summary>
    /// Gets the size of the Initialization Vector.
    /// </summary>
    /// <value>
    /// The size of the IV.
    /// </value>
    protected int IVSize => BlockSizeValue / 8;

    /// <summary>
    /// Converts the encryption key to byte array.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns></returns>
    protected byte[] ConvertEncryptionKeyToByteArray(string key)
    {
        // The UTF-8 key bytes go at the start of a zeroed array of KeySizeValue/8 bytes; with 256
        // bits, the key "abc" gives 3 bytes followed by 29 zero bytes.
        var srcArray = Encoding.UTF8.GetBytes(key);
        var destArray = new byte[(KeySizeValue / 8)];
        // A key whose UTF-8 form is longer than the array makes Array.Copy throw, so the limit is
        // counted in bytes, not characters.
        Array.Copy(srcArray, destArray, srcArray.Length);
        return destArray;
    }
    /// <summary>
    /// An empty buffer or key is reported as ArgumentNullException, the same as null. The range
    /// rule is 0 &lt;= offset &lt;= length, count &gt;= 0 and offset + count &lt;= length; with
    /// length 10, offset 8 and count 3, the last check fails.
    /// </summary>
    public (byte[]? EncryptedData, byte[]? Iv) EncryptData(byte[] plainText, int offset, int count, string key)
    {
        if (plainText == null || plainText.Length <= 0)
            throw new ArgumentNullException(nameof(plainText));
        if (key == null || key.Length <= 0)
            throw new ArgumentNullException(nameof(key));
        if (offset < 0 || offset > plainText.Length)
            throw new ArgumentOutOfRangeException(nameof(offset));
        if (count < 0)
            throw new ArgumentOutOfRangeException(nameof(count));
        if (offset + count > plainText.Length)
            throw new ArgumentOutOfRangeException(nameof(count), "Cryptography_TransformBeyondEndOfBuffer");

        return EncryptDataRaw(plainText, offset, count, key);
    }

    /// <summary>
    /// Same checks as the other overload, plus an IV that must be exactly IVSize bytes, which is 16
    /// for a 128-bit block.
    /// </summary>
    public byte[]? EncryptData(byte[] plainText, int offset, int count, string key, byte[] iv)
    {
        if (plainText == null || plainText.Length <= 0)
            throw new ArgumentNullException(nameof(plainText));
        if (key == null || key.Length <= 0)
            throw new ArgumentNullException(nameof(key));
        if (iv == null)
            throw new ArgumentNullException(nameof(iv));
        if (iv.Length != IVSize)
            throw new ArgumentException("Cryptography_InvalidIVLength", nameof(iv));
        if (offset < 0 || offset > plainText.Length)
            throw new ArgumentOutOfRangeException(nameof(offset));
        if (count < 0)
            throw new ArgumentOutOfRangeException(nameof(count));
        if (offset + count > plainText.Length)
            throw new ArgumentOutOfRangeException(nameof(count), "Cryptography_TransformBeyondEndOfBuffer");
        return EncryptDataRaw(plainText, offset, count, key, iv);
    }

    /// <summary>
    /// Mirrors the encrypt checks; passing them does not ensure that count is a whole number of
    /// blocks, and that error surfaces from the decryptor when the stream is closed.
    /// </summary>
    public byte[]? DecryptData(byte[] cipherText, int offset, int count, string key, byte[] iv)
    {
        if (cipherText == null || cipherText.Length <= 0)
            throw new ArgumentNullException(nameof(cipherText));
        if (key == null || key.Length <= 0)
            throw new ArgumentNullException(nameof(key));
        if (iv == null)
            throw new ArgumentNullException(nameof(iv));
        if (iv.Length != IVSize)
            throw new ArgumentException("Cryptography_InvalidIVLength", nameof(iv));
        if (offset < 0 || offset > cipherText.Length)
            throw new ArgumentOutOfRangeException(nameof(offset));
        if (count < 0)
            throw new ArgumentOutOfRangeException(nameof(count));
        if (offset + count > cipherText.Length)
            throw new ArgumentOutOfRangeException(nameof(count), "Cryptography_TransformBeyondEndOfBuffer");
        return DecryptDataRaw(cipherText, offset, count, key, iv);
    }

    /// <summary>
    /// Encrypts the data raw.
    /// </summary>
    /// <param name="plainText">The plain text.</param>
    /// <param name="offset">The offset.</param>
    /// <param name="count">The count.</param>
    /// <param name="key">The key.</param>
    /// <returns></returns>
    protected virtual (byte[]?, byte[]?) EncryptDataRaw(byte[] plainText, int offset, int count, string key)
    {
        byte[]? encryptBytes = null;
        byte[]? iv = null;
        using var encryptor = CreateAlgorithm();
        var keyBytes = ConvertEncryptionKeyToByteArray(key);
        // Key size is set so the algorithm matches KeySizeValue; the key itself is passed to
        // CreateEncryptor, so the algorithm's generated key is not used.
        encryptor.Padding = PaddingMode;
        encryptor.KeySize = KeySizeValue;
        // Reading IV here gets the algorithm's own IV, which is returned so the caller can decrypt
        // later.
        iv = encryptor.IV;
        var cryptoTransform = encryptor.CreateEncryptor(keyBytes, iv);
        using (var memoryStream = new MemoryStream())
        {
            // The CryptoStream is closed before ToArray because closing writes the final, padded
            // block; reading earlier would drop that block.
            using (var cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write))
            {
                cryptoStream.Write(plainText, offset, count);
            }

            // With zero padding the output length is count rounded up to a multiple of 16: 20
            // input bytes give 32, and 16 give 16.
            encryptBytes = memoryStream.ToArray();
        }

        return (encryptBytes, iv);
    }

    /// <summary>
    /// Encrypts the data raw.
    /// </summary>
    /// <param name="plainText">The plain text.</param>
    /// <param name="offset">The offset.</param>
    /// <param name="count">The count.</param>
    /// <param name="key">The key.</param>
    /// <param name="iv">The iv.</param>
    /// <returns></returns>
    protected virtual byte[] EncryptDataRaw(byte[] plainText, int offset, int count, string key, byte[] iv)
    {
        byte[]? encryptBytes = null;
        using var encryptor = CreateAlgorithm();
        var keyBytes = ConvertEncryptionKeyToByteArray(key);
        encryptor.Padding = PaddingMode;
        encryptor.KeySize = KeySizeValue;
        // The caller's IV replaces the generated one; its length was already checked against
        // IVSize.
        encryptor.IV = iv;
        var cryptoTransform = encryptor.CreateEncryptor(keyBytes, encryptor.IV);
        using (var memoryStream = new MemoryStream())
        {
            using (var cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write))
            {
                cryptoStream.Write(plainText, offset, count);
            }

            encryptBytes = memoryStream.ToArray();
        }

        return encryptBytes;
    }

    /// <summary>
    /// Decrypts the data raw.
    /// </summary>
    /// <param name="cipherText">The cipher text.</param>
    /// <param name="offset">The offset.</param>
    /// <param name="count">The count.</param>
    /// <param name="key">The key.</param>
    /// <param name="iv">The iv.</param>
    /// <returns></returns>
    /// <exception cref="ArgumentException">Incorrect IV length.;iv</exception>
    protected virtual byte[] DecryptDataRaw(byte[] cipherText, int offset, int count, string key, byte[] iv)
    {
        // Repeats the length check so derived classes calling this method directly get the same
        // guard.
        if (iv.Length != IVSize)
            throw new ArgumentException("Incorrect IV length.", nameof(iv));
        byte[]? decryptBytes = null;
        using var decryptor = CreateAlgorithm();
        var keyBytes = ConvertEncryptionKeyToByteArray(key);
        // Zero padding is not checked on decrypt, so a wrong key yields garbage bytes rather than
        // an exception, and any trailing zeros stay in the output.
        decryptor.Padding = PaddingMode;
        decryptor.KeySize = KeySizeValue;
        var cryptoTransform = decryptor.CreateDecryptor(keyBytes, iv);
        using (var memoryStream = new MemoryStream())
        {
            // Write mode pushes the ciphertext through the decryptor into the memory stream;
            // closing it flushes the last block before ToArray.
            using (var cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write))
            {
                cryptoStream.Write(cipherText, offset, count);
            }

            decryptBytes = memoryStream.ToArray();
        }

        return decryptBytes;
    }
}
