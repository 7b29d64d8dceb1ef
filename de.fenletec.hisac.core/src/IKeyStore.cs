namespace de.fenletec.hisac.core
{
    /// <summary>
    /// Callers refer to keys only by name. The raw key bytes go in once through AddKey, and no
    /// member returns them.
    /// </summary>
    public interface IKeyStore
    {
        /// <summary>
        /// Add a new key.
        /// </summary>
        /// <param name="name">Id to reference that key</param>
        /// <param name="uprv">The private key.</param>
        void AddKey(string name, byte[] uprv, KeyOptions keyOptions = KeyOptions.None);

        /// <summary>
        /// Remove an existing key.
        /// </summary>
        /// <param name="name">Id of the key</param>
        void RemoveKey(string name);

        /// <summary>
        /// Available keys in the store.
        /// </summary>
        IEnumerable<string> Keys { get; }

        /// <summary>
        /// Apply key from the store with an input on the iv of choice.
        /// </summary>
        /// <param name="entryName">Id of the key</param>
        /// <param name="challenge">Input to apply the key to</param>
        /// <param name="iv">The initialization vector</param>
        byte[] ApplyKey(string entryName, byte[] challenge, byte[] iv);
    }

    /// <summary>
    /// None is 0, which matches the AddKey default.
    /// </summary>
    public enum KeyOptions
    {
        None = 0,
        RequireBio = 1,
    }
}
