/*
 * Keeps keys in memory in a dictionary by name and encrypts challenges with them through
 * AesEncrypt.
 */
namespace de.fenletec.hisac.core
{
    public class DefaultKeyStore : IKeyStore
    {
        private readonly Dictionary<string, byte[]> _privateKeys = new Dictionary<string, byte[]>();

        public IEnumerable<string> Keys => _privateKeys.Keys;

        public void AddKey(string name, byte[] uprv, KeyOptions keyOptions)
        {
            // A duplicate name throws ArgumentException.
            _privateKeys.Add(name, uprv);
        }

        public byte[] ApplyKey(string entryName, byte[] challenge, byte[] iv)
        {
            // An unknown name throws KeyNotFoundException.
            return challenge.AesEncrypt(_privateKeys[entryName], iv);
        }

        public void RemoveKey(string name)
        {
            // Removing an unknown name does nothing.
            _privateKeys.Remove(name);
        }
    }
}
