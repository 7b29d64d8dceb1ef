/*
 * Unit tests for the shared key-link and crypto code, built on one fixed system id, user id and
 * sixteen-character master key. They check that add-key links and RSA key links decode back to
 * what went in. They also check that the derived UPUB and UPRV have their declared lengths and
 * depend on the master key. A reader must accept a phone's answer to its own challenge and refuse
 * wrong lengths, system ids and challenges. Further tests cover the key store, joining and
 * splitting key data, hex text and AES encryption.
 */
using System.Security.Cryptography;
using System.Text;
using de.fenletec.hisac.core;
using Xunit;

namespace Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Eight ASCII bytes used as the system id throughout.
        /// </summary>
        static readonly byte[] Sid = Encoding.ASCII.GetBytes("SYSTEM01");
        /// <summary>
        /// Eight bytes read big-endian as 12345: 0x30 * 256 + 0x39 = 48 * 256 + 57 = 12345, the
        /// user id the GUI tests type in.
        /// </summary>
        static readonly byte[] Uid = { 0, 0, 0, 0, 0, 0, 0x30, 0x39 };
        /// <summary>
        /// Sixteen ASCII bytes, passed directly as the AES key to the derivations.
        /// </summary>
        static readonly byte[] MasterKey = Encoding.ASCII.GetBytes("0123456789abcdef");

        [Fact]
        public void AddKeyLinkGivesBackDataNameAndFlag()
        {
            // The name holds spaces and an ampersand, so the round trip checks that characters
            // special in links come back unchanged.
            var link = AddKeyUri.Build(new byte[] { 1, 2, 250 }, "Front door & co", true);

            Assert.True(AddKeyUri.Decode(link, out var data, out var crypted, out var name));
            Assert.Equal(new byte[] { 1, 2, 250 }, data);
            Assert.True(crypted);
            Assert.Equal("Front door & co", name);

            // Changing the link's host makes Decode refuse it and return an empty data array
            // rather than null.
            Assert.False(AddKeyUri.Decode(link.Replace("keyshare.example", "other.example"), out data, out _, out _));
            Assert.Empty(data);
            // The info address is a link of the same service but not an add-key one, so it must be
            // refused too.
            Assert.False(AddKeyUri.Decode(AddKeyUri.InfoUrl(), out _, out _, out _));
        }

        [Fact]
        public void RsaPublicKeyLinkGivesBackAKeyThatEncrypts()
        {
            using var phone = new RSACryptoServiceProvider(1024);
            // Only the phone's public XML goes into the link; the private half stays in the phone
            // object.
            var link = AddKeyUri.BuildRsaPub(phone.ToXmlString(false));

            using var reader = new RSACryptoServiceProvider();
            reader.FromXmlString(AddKeyUri.DecodeRsaPub(link));
            // The link holds the same public key: encrypting with the key read from it and
            // decrypting with the phone's private key, both with OAEP (the true flag), restores
            // the bytes.
            Assert.Equal(new byte[] { 7, 8 }, phone.Decrypt(reader.Encrypt(new byte[] { 7, 8 }, true), true));

            // A link of another kind yields an empty string, not an exception.
            Assert.Equal("", AddKeyUri.DecodeRsaPub(AddKeyUri.AddKeyUrl()));
        }

        [Fact]
        public void ServiceAddresses()
        {
            Assert.Equal("https://keyshare.example/addKey", AddKeyUri.AddKeyUrl());
            Assert.Equal("https://keyshare.example/info", AddKeyUri.InfoUrl());
            Assert.Equal("example.keyshare:hisac", AddKeyUri.NdefDomainType());
        }

        [Fact]
        public void KeysDeriveFromSystemUserAndMasterKey()
        {
            // The UPUB decrypts with the master key and the IV derived from the system id, back to
            // the system id followed by the user id: sixteen bytes.
            var upub = CryptoOperations.CalculateUPUB(Sid, Uid, MasterKey);
            Assert.Equal(CryptoOperations.UPUB_LENGTH, upub.Length);
            Assert.Equal(Sid.Concat(Uid), upub.AesDecrypt(MasterKey, CryptoOperations.CalcAesIV(Sid)));

            var uprv = CryptoOperations.CalculateUPRV(Sid, Uid, MasterKey);
            Assert.Equal(CryptoOperations.UPRV_LENGTH, uprv.Length);
            // Two derivations give equal bytes, so the UPRV is deterministic; changing one
            // character of the master key changes it.
            Assert.Equal(uprv, CryptoOperations.CalculateUPRV(Sid, Uid, MasterKey));
            Assert.NotEqual(uprv, CryptoOperations.CalculateUPRV(Sid, Uid, Encoding.ASCII.GetBytes("0123456789abcdeF")));
        }

        [Fact]
        public void ReaderAcceptsThePhonesResponseAndGivesTheUserId()
        {
            var upub = CryptoOperations.CalculateUPUB(Sid, Uid, MasterKey);
            var uprv = CryptoOperations.CalculateUPRV(Sid, Uid, MasterKey);
            // The request carries the system id and a challenge, and two requests must carry
            // different challenges.
            var request = CryptoOperations.createHisacChallenge(Sid);
            var (sid, challenge) = CryptoOperations.DecodeHisacChallenge(request);
            Assert.Equal(Sid, sid);
            Assert.NotEqual(challenge, CryptoOperations.DecodeHisacChallenge(CryptoOperations.createHisacChallenge(Sid)).challenge);

            // The static overload takes the UPRV directly. The instance overload below reads it
            // from a key store by name. The reader must accept both responses and recover the same
            // user id.
            var response = CryptoOperations.EncodeAuthResponse(challenge, upub, sid, uprv);
            Assert.Equal(Uid, CryptoOperations.DecodeAuthResponse(response, Sid, MasterKey, challenge));

            var store = new DefaultKeyStore();
            store.AddKey("door", uprv, KeyOptions.None);
            response = new CryptoOperations(store).EncodeAuthResponse("door", challenge, upub, sid);
            Assert.Equal(Uid, CryptoOperations.DecodeAuthResponse(response, Sid, MasterKey, challenge));
        }

        [Fact]
        public void ReaderRefusesWrongLengthsSystemIdAndChallenge()
        {
            var upub = CryptoOperations.CalculateUPUB(Sid, Uid, MasterKey);
            var uprv = CryptoOperations.CalculateUPRV(Sid, Uid, MasterKey);
            var challenge = CryptoOperations.DecodeHisacChallenge(CryptoOperations.createHisacChallenge(Sid)).challenge;
            var response = CryptoOperations.EncodeAuthResponse(challenge, upub, Sid, uprv);

            // A 23-byte request and a response cut to 63 bytes are both refused as out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => CryptoOperations.DecodeHisacChallenge(new byte[23]));
            Assert.Throws<ArgumentOutOfRangeException>(() => CryptoOperations.DecodeAuthResponse(response.Take(63).ToArray(), Sid, MasterKey, challenge));
            // A response made for one system id fails under another with a mismatch message; a
            // different challenge fails with a fixed message.
            var sidError = Assert.Throws<InvalidOperationException>(() => CryptoOperations.DecodeAuthResponse(response, Encoding.ASCII.GetBytes("SYSTEM02"), MasterKey, challenge));
            Assert.Contains("does not match", sidError.Message);
            var challengeError = Assert.Throws<InvalidOperationException>(() => CryptoOperations.DecodeAuthResponse(response, Sid, MasterKey, new byte[16]));
            Assert.Equal("challenge authentication did not match!", challengeError.Message);
        }

        [Fact]
        public void KeyStoreAddsAppliesAndRemovesKeys()
        {
            IKeyStore store = new DefaultKeyStore();
            var key = Encoding.ASCII.GetBytes("fedcba9876543210");
            store.AddKey("a", key);
            store.AddKey("b", MasterKey);
            // Keys lists the names in the order they were added.
            Assert.Equal(new[] { "a", "b" }, store.Keys);

            var iv = CryptoOperations.CalcAesIV(Sid);
            // ApplyKey AES-encrypts with the stored key, so decrypting with the same key and IV
            // restores the data.
            Assert.Equal(new byte[] { 1, 2, 3 }, store.ApplyKey("a", new byte[] { 1, 2, 3 }, iv).AesDecrypt(key, iv));

            store.RemoveKey("a");
            Assert.Equal(new[] { "b" }, store.Keys);
            // Once removed, the name is unknown and ApplyKey throws KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => store.ApplyKey("a", new byte[1], iv));
        }

        [Fact]
        public void KeyDataSplitsAndCombines()
        {
            var upub = Enumerable.Repeat((byte)2, 32).ToArray();
            var uprv = Enumerable.Repeat((byte)3, 16).ToArray();
            // CombineKeyData only concatenates the three parts and adds no flag byte.
            var combined = HelperExtensions.CombineKeyData(Sid, upub, uprv);
            Assert.Equal(Sid.Concat(upub).Concat(uprv), combined);

            // DecodeKeyData expects one leading byte before the parts. A 1 there reads as
            // authentication required, and the 8-, 32- and 16-byte parts then split back out.
            HelperExtensions.DecodeKeyData(new byte[] { 1 }.Concat(combined).ToArray(), out var sid, out var decodedUpub, out var decodedUprv, out var authRequired);
            Assert.True(authRequired);
            Assert.Equal(Sid, sid);
            Assert.Equal(upub, decodedUpub);
            Assert.Equal(uprv, decodedUprv);
        }

        [Fact]
        public void BytesAsText()
        {
            // Seventeen bytes 0, 15, 30 … 240, so byte 16 is 0xF0 and the long form needs a second
            // row.
            var bytes = Enumerable.Range(0, 17).Select(i => (byte)(i * 15)).ToArray();
            Assert.Equal("00 0F 1E", bytes.Take(3).AsHexStringWithSpaces());
            Assert.Equal("new byte[] { 0x00,0x0F,0xF0 }", bytes.Where((_, i) => i is 0 or 1 or 16).AsHexArray());
            // PrintLong writes the count, then rows of up to sixteen spaced hex bytes, one row per
            // line.
            Assert.Equal($"17\n{bytes.Take(16).AsHexStringWithSpaces()}\nF0", bytes.PrintLong());
        }

        [Fact]
        public void AesEncryptionDiffersEachTimeAndDecrypts()
        {
            var iv = CryptoOperations.CalcAesIV(Sid);
            // The same key and IV give different ciphertexts each time, yet both decrypt, so the
            // encryption is not deterministic for a given key and IV.
            var once = Uid.AesEncrypt(MasterKey, iv);
            var twice = Uid.AesEncrypt(MasterKey, iv);
            Assert.NotEqual(once, twice);
            Assert.Equal(Uid, once.AesDecrypt(MasterKey, iv));
            Assert.Equal(Uid, twice.AesDecrypt(MasterKey, iv));
        }
    }
}
