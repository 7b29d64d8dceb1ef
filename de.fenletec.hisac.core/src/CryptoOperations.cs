/*
 * Runs a challenge-response check between a party holding the master key mk and a party holding a
 * per-user key UPRV derived from it. createHisacChallenge yields sid plus random bytes,
 * EncodeAuthResponse answers with UPUB followed by the challenge encrypted under UPRV, and
 * DecodeAuthResponse decrypts UPUB with mk to recover sid and uid, rederives UPRV and compares the
 * challenge. Every AES step uses an IV computed from sid alone by CalcAesIV.
 */
using System.Security.Cryptography;
using System.Text;

namespace de.fenletec.hisac.core
{
    public class CryptoOperations
    {
        public const int AES_KEY_LENGTH = 16;
        public const int SID_LENGTH = 8;
        public const int UID_LENGTH = 8;
        public const int AUTH_CHALLENGE_LENGTH = 16;
        public const int UPUB_LENGTH = 32;
        public const int UPRV_LENGTH = 16;
        /// <summary>
        /// 8 + 16 = 24 bytes, the output of createHisacChallenge for an 8-byte sid.
        /// </summary>
        public const int REQUEST_LENGTH = SID_LENGTH + AUTH_CHALLENGE_LENGTH;
        /// <summary>
        /// UPUB is sid and uid (16 bytes) plus 8 random prefix bytes from AesEncrypt, padded to 32;
        /// a 16-byte challenge likewise becomes 24 then 32 bytes, giving 64.
        /// </summary>
        public const int AUTH_RESPONSE_LENGTH = UPUB_LENGTH + 32;

        private static readonly byte[] SALT_IV = Encoding.UTF8.GetBytes("SALT_IV_PLACEHOLDER");
        private static readonly byte[] SALT_UPRV = Encoding.UTF8.GetBytes("SALT_UPRV_PLACEHOLDER");

        private readonly IKeyStore _keyStore;

        public CryptoOperations(IKeyStore keyStore)
        {
            _keyStore = keyStore;
        }

        public static byte[] CalcAesIV(byte[] sid)
        {
            // SHA-256 of salt and sid cut to 16 bytes, one AES block, so both sides derive the
            // same IV from the same sid.
            return SHA256.Create().ComputeHash(SALT_IV.Concat(sid).ToArray()).Take(AES_KEY_LENGTH).ToArray();
        }

        public static byte[] CalculateUPRV(byte[] sid, byte[] uid, byte[] mk)
        {
            // Must equal the key the responder encrypts with, since DecodeAuthResponse recomputes
            // it from the decrypted sid, uid and mk.
            return SHA256.Create().ComputeHash(SALT_UPRV.Concat(sid).Concat(uid).Concat(mk).ToArray()).Take(AES_KEY_LENGTH).ToArray();
        }

        public static byte[] CalculateUPUB(byte[] sID, byte[] uID, byte[] mk)
        {
            return sID.Concat(uID).ToArray().AesEncrypt(mk, CalcAesIV(sID));
        }

        public static byte[] createHisacChallenge(byte[] sID)
        {
            byte[] challenge = new byte[AUTH_CHALLENGE_LENGTH];
            for (int i = 0; i < AUTH_CHALLENGE_LENGTH; i++)
            {
                challenge[i] = (byte)RandomNumberGenerator.GetInt32(0, 256);
            }

            return sID.Concat(challenge).ToArray();
        }

        public static byte[] DecodeAuthResponse(byte[] authResponse, byte[] sID, byte[] mk, byte[] sentChallenge)
        {
            ArgumentNullException.ThrowIfNull(authResponse, nameof(authResponse));

            if (authResponse.Length != AUTH_RESPONSE_LENGTH)
            {
                throw new ArgumentOutOfRangeException(nameof(authResponse), authResponse.Length, "Invalid auth response length!");
            }

            byte[] upub = authResponse[..UPUB_LENGTH];
            byte[] encChallenge = authResponse[UPUB_LENGTH..];

            byte[] iv = CalcAesIV(sID);
            // A wrong mk can already throw a CryptographicException here from the padding check,
            // before any comparison.
            byte[] sidAndUid = upub.AesDecrypt(mk, iv);
            byte[] decSID = sidAndUid[..SID_LENGTH];
            byte[] uID = sidAndUid[SID_LENGTH..];

            if (!decSID.SequenceEqual(sID))
            {
                throw new InvalidOperationException($"decoded sid {decSID.AsHexStringWithSpaces()} does not match {sID.AsHexStringWithSpaces()}!");
            }

            byte[] uprv = CalculateUPRV(decSID, uID, mk);
            if (!encChallenge.AesDecrypt(uprv, iv).SequenceEqual(sentChallenge))
            {
                throw new InvalidOperationException("challenge authentication did not match!");
            }

            return uID;
        }

        public static (byte[] sid, byte[] challenge) DecodeHisacChallenge(byte[] data)
        {
            ArgumentNullException.ThrowIfNull(data, nameof(data));
            if (data.Length != REQUEST_LENGTH)
            {
                throw new ArgumentOutOfRangeException(nameof(data), data.Length, "Data length invalid!");
            }
            return (data[..SID_LENGTH], data[SID_LENGTH..]);
        }

        public static byte[] EncodeAuthResponse(IEnumerable<byte> authChallenge, byte[] UPUB, byte[] sID, byte[] uprvkey)
        {
            // The layout must match DecodeAuthResponse: UPUB first, then the encrypted challenge.
            return UPUB.Concat(authChallenge.ToArray().AesEncrypt(uprvkey, CalcAesIV(sID))).ToArray();
        }

        public byte[] EncodeAuthResponse(string keyName, IEnumerable<byte> authChallenge, byte[] UPUB, byte[] sID)
        {
            // Same layout, but the key store encrypts by key name, so the caller needs no UPRV
            // bytes.
            return UPUB.Concat(_keyStore.ApplyKey(keyName, authChallenge.ToArray(), CalcAesIV(sID))).ToArray();
        }
    }
}
