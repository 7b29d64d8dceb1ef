/*
 * Formats bytes as hex text, wraps AES-CBC so that each plaintext is preceded by 8 random bytes,
 * and joins or splits key data at fixed offsets.
 */
using System.Security.Cryptography;

namespace de.fenletec.hisac.core
{
    public static class HelperExtensions
    {
        public static string AsHexStringWithSpaces(this IEnumerable<byte> bytes)
        {
            // {0x0A, 0xFF} gives "0A FF".
            return string.Join(" ", bytes.Select(x => $"{x:X2}"));
        }

        public static string PrintLong(this IEnumerable<byte> bytes)
        {
            // The count comes first, then 16 bytes per line; 20 bytes give "20", a line of 16 and
            // a line of 4.
            return $"{bytes.Count()}\n{string.Join("\n", bytes.Chunk(16).Select(chunk => chunk.AsHexStringWithSpaces()))}";
        }

        public static string AsHexArray(this IEnumerable<byte> bytes)
        {
            return "new byte[] { " + string.Join(",", bytes.Select(x => $"0x{x:X2}")) + " }";
        }

        public static byte[] AesEncrypt(this byte[] plaintext, byte[] key, byte[] iv)
        {
            // Eight random bytes go in front so that equal plaintexts under the same key and
            // sid-derived IV still encrypt differently; EncryptCbc pads with PKCS7, so 16 input
            // bytes become 32.
            plaintext = plaintext.Prepend((byte)RandomNumberGenerator.GetInt32(0, 256)).ToArray();
            plaintext = plaintext.Prepend((byte)RandomNumberGenerator.GetInt32(0, 256)).ToArray();
            plaintext = plaintext.Prepend((byte)RandomNumberGenerator.GetInt32(0, 256)).ToArray();
            plaintext = plaintext.Prepend((byte)RandomNumberGenerator.GetInt32(0, 256)).ToArray();
            plaintext = plaintext.Prepend((byte)RandomNumberGenerator.GetInt32(0, 256)).ToArray();
            plaintext = plaintext.Prepend((byte)RandomNumberGenerator.GetInt32(0, 256)).ToArray();
            plaintext = plaintext.Prepend((byte)RandomNumberGenerator.GetInt32(0, 256)).ToArray();
            plaintext = plaintext.Prepend((byte)RandomNumberGenerator.GetInt32(0, 256)).ToArray();

            Aes aes = Aes.Create();
            aes.Key = key;

            return aes.EncryptCbc(plaintext, iv);
        }

        public static byte[] AesDecrypt(this byte[] ciphertext, byte[] key, byte[] iv)
        {
            Aes aes = Aes.Create();
            aes.Key = key;

            // Drops the 8 prefix bytes, so it only reverses output from AesEncrypt.
            return aes.DecryptCbc(ciphertext, iv)[8..].ToArray();
        }

        public static byte[] CombineKeyData(byte[] sid, byte[] upub, byte[] uprv)
        {
            return sid.Concat(upub).Concat(uprv).ToArray();
        }

        public static void DecodeKeyData(byte[] keyData, out byte[] sid, out byte[] upub, out byte[] uprv, out bool authRequired)
        {
            // Byte 0 is the auth flag (nonzero is true), bytes 1 to 8 are sid, 9 to 40 are upub,
            // and the rest is uprv; input shorter than 41 bytes throws on slicing.
            authRequired = keyData[0] > 0;
            sid = keyData[1..9];
            upub = keyData[9..41];
            uprv = keyData[41..];
        }
    }
}
