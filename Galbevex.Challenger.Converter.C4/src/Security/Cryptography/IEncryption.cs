namespace Galbevex.Challenger.Converter.C4.Security.Cryptography;

/// <summary>
/// Symmetric encryption with a text key and a given initialization vector.
/// </summary>
public interface IEncryption
{
    byte[]? EncryptData(byte[] plainText, int offset, int count, string key, byte[] iv);

    byte[]? DecryptData(byte[] cipherText, int offset, int count, string key, byte[] iv);
}
