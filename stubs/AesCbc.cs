// Stand-in for Aes.EncryptCbc and Aes.DecryptCbc of .NET 6, which net48 lacks:
// CBC with PKCS7 padding through the framework's own AES transforms.
namespace System.Security.Cryptography
{
    internal static class AesCbc
    {
        public static byte[] EncryptCbc(this Aes aes, byte[] plaintext, byte[] iv)
        {
            return Transform(aes.CreateEncryptor(aes.Key, iv), plaintext);
        }

        public static byte[] DecryptCbc(this Aes aes, byte[] ciphertext, byte[] iv)
        {
            return Transform(aes.CreateDecryptor(aes.Key, iv), ciphertext);
        }

        static byte[] Transform(ICryptoTransform transform, byte[] data)
        {
            using (transform)
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
