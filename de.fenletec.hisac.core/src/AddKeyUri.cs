/*
 * Builds and parses https links on one fixed host that carry either a key (encrypted flag, name
 * and Base64 data under the add path) or an RSA public key's modulus and exponent, plus plain
 * links to the add and info pages. Build pairs with Decode and BuildRsaPub pairs with
 * DecodeRsaPub. Each decoder accepts a link only when its host and path equal the constants the
 * builders use. All members are static and share no state.
 */
using System.Web;
using System.Xml.Linq;

namespace de.fenletec.hisac.core
{
    public static class AddKeyUri
    {
        public const string SCHEME = "https";
        public const string HOST = "keyshare.example";
        public const string ADD_PATH = "/addKey";
        public const string INFO_PATH = "/info";
        public const string NDEF_DOMAIN = "example.keyshare";
        public const string NDEF_DOMAIN_TYPE = "hisac";

        /// <summary>
        /// For data {1,2,3}, name "my key" and crypted true, the query reads
        /// c=1&amp;n=my+key&amp;d=AQID; URL-encoding the Base64 keeps '+', '/' and '=' intact
        /// through the decoding that ParseQueryString does in Decode.
        /// </summary>
        public static string Build(byte[] data, string name, bool crypted)
        {
            UriBuilder builder = new UriBuilder()
            {
                Scheme = SCHEME,
                Host = HOST,
                Path = ADD_PATH,
                Query = $"c={(crypted ? 1 : 0)}&n={HttpUtility.UrlEncode(name)}&d={HttpUtility.UrlEncode(Convert.ToBase64String(data))}"
            };
            return builder.ToString();
        }

        public static string AddKeyUrl()
        {
            UriBuilder builder = new UriBuilder()
            {
                Scheme = SCHEME,
                Host = HOST,
                Path = ADD_PATH,
            };
            return builder.ToString();
        }

        public static string InfoUrl()
        {
            UriBuilder builder = new UriBuilder()
            {
                Scheme = SCHEME,
                Host = HOST,
                Path = INFO_PATH,
            };
            return builder.ToString();
        }

        public static string NdefDomainType()
        {
            return $"{NDEF_DOMAIN}:{NDEF_DOMAIN_TYPE}";
        }

        /// <summary>
        /// A string that is not an absolute URI makes the Uri constructor throw rather than return
        /// false.
        /// </summary>
        public static bool Decode(string uriString, out byte[] data, out bool crypted, out string name)
        {
            Uri uri = new Uri(uriString);
            if (uri.Host == HOST && uri.AbsolutePath == ADD_PATH)
            {
                var param = HttpUtility.ParseQueryString(uri.Query);
                // A missing or non-numeric c gives false; any nonzero number, such as c=2, gives
                // true.
                crypted = int.TryParse(param?.GetValues("c")?.FirstOrDefault(), out int c) ? c != 0 : false;
                name = param?.GetValues("n")?.FirstOrDefault();
                try
                {
                    // A missing d decodes from the empty string to an empty array and still
                    // succeeds; malformed Base64 falls through to the reset below, which also
                    // clears crypted and name.
                    data = Convert.FromBase64String(param?.GetValues("d")?.FirstOrDefault() ?? "");
                    return true;
                }
                catch (FormatException) { }
            }

            crypted = false;
            name = null;
            data = Array.Empty<byte>();
            return false;
        }

        public static string BuildRsaPub(string rsaXml)
        {
            // Malformed XML throws here, outside the try; well-formed XML lacking Modulus or
            // Exponent throws on .Value inside it and yields an empty string.
            var xml = XDocument.Load(new StringReader(rsaXml ?? ""));
            try
            {
                var modulus = HttpUtility.UrlEncode(xml.Descendants("Modulus").FirstOrDefault()!.Value);
                var exponent = HttpUtility.UrlEncode(xml.Descendants("Exponent").FirstOrDefault()!.Value);

                UriBuilder builder = new UriBuilder()
                {
                    Scheme = SCHEME,
                    Host = HOST,
                    Path = "/rsaPub",
                    Query = "m=" + modulus + "&e=" + exponent
                };
                return builder.ToString();
            }
            catch
            {
                return "";
            }
        }

        public static string DecodeRsaPub(string uriString)
        {
            Uri uri = new Uri(uriString);
            if (uri.Host == HOST && uri.AbsolutePath == "/rsaPub")
            {
                var param = HttpUtility.ParseQueryString(uri.Query);
                var modulus = param?.GetValues("m")?.FirstOrDefault() ?? "";
                var exponent = param?.GetValues("e")?.FirstOrDefault() ?? "";
                // The m and e values come back already URL-decoded, and a missing parameter leaves
                // its element empty.
                return $"<RSAKeyValue>" +
                        $"<Modulus>{modulus}</Modulus>" +
                        $"<Exponent>{exponent}</Exponent>" +
                        $"</RSAKeyValue>";
            }
            return "";
        }
    }
}
