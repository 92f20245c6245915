/*
 * Configures the shared encryption base for AES with a 256-bit key, a 128-bit block and zero
 * padding.
 */
using System.Security.Cryptography;

namespace Galbevex.Challenger.Converter.C4.Security.Cryptography;

public sealed class Aes256Encryption : EncryptionBase
{
    protected override int KeySizeValue { get; } = 256;

    protected override int BlockSizeValue { get; } = 128;

    protected override PaddingMode PaddingMode => PaddingMode.Zeros;

    protected override SymmetricAlgorithm CreateAlgorithm() => Aes.Create();
}
