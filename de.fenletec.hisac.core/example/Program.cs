using System.Security.Cryptography;
using System.Text;
using de.fenletec.hisac.core;

// Plays the phone app and the reader for a key link made by Enrollment.
if (args.Length == 2 && args[0] == "new-phone-key")
{
    using var rsa = new RSACryptoServiceProvider(2048);
    File.WriteAllText(args[1], rsa.ToXmlString(true));
    Console.WriteLine(AddKeyUri.BuildRsaPub(rsa.ToXmlString(false)));
    return 0;
}

if (args.Length is not (2 or 3))
{
    Console.Error.WriteLine("usage: Example new-phone-key FILE\n       Example ADD-KEY-LINK MASTER-KEY [FILE]");
    return 2;
}

if (!AddKeyUri.Decode(args[0], out byte[] data, out bool crypted, out string name))
{
    Console.Error.WriteLine("not an add-key link");
    return 1;
}

// The phone: decrypt the key data with its private key and keep the key in its store.
if (crypted)
{
    if (args.Length < 3)
    {
        Console.Error.WriteLine("the link is encrypted: give the phone's key FILE");
        return 2;
    }
    using var rsa = new RSACryptoServiceProvider();
    rsa.FromXmlString(File.ReadAllText(args[2]));
    data = rsa.Decrypt(data, true);
}
HelperExtensions.DecodeKeyData(data, out byte[] sid, out byte[] upub, out byte[] uprv, out bool authRequired);
var store = new DefaultKeyStore();
store.AddKey(name, uprv, KeyOptions.None);

// One challenge of the reader, the phone's answer and the reader's check.
byte[] request = CryptoOperations.createHisacChallenge(sid);
var (requestSid, challenge) = CryptoOperations.DecodeHisacChallenge(request);
byte[] response = new CryptoOperations(store).EncodeAuthResponse(name, challenge, upub, requestSid);
try
{
    byte[] uid = CryptoOperations.DecodeAuthResponse(response, sid, Encoding.ASCII.GetBytes(args[1]), request.Skip(CryptoOperations.SID_LENGTH).ToArray());
    Console.WriteLine($"key name: {name}");
    Console.WriteLine($"system id: {Encoding.ASCII.GetString(sid)}");
    Console.WriteLine($"user id: {uid.Aggregate(0UL, (number, b) => number << 8 | b)}");
    Console.WriteLine($"authentication required: {authRequired}");
    return 0;
}
catch (Exception ex)
{
    Console.WriteLine($"refused by the reader: {ex.Message}");
    return 1;
}
