using System.Security.Cryptography;
using System.Text;

namespace obletec.zaldaTec.Utils;

/// <summary>
/// Decrypts values that the API encrypts with the client's data decryption key (DDK).
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// Scheme: the value is the hex form of AES-ECB ciphertext with PKCS7 padding; the key is the
    /// DDK's UTF-8 bytes (16, 24 or 32 of them). Returns the plain text as UTF-8.
    /// </summary>
    public static string Decrypt(this string value, string ddk)
    {
        using var aes = Aes.Create();
        aes.Key = Encoding.UTF8.GetBytes(ddk);
        return Encoding.UTF8.GetString(aes.DecryptEcb(Convert.FromHexString(value), PaddingMode.PKCS7));
    }
}
