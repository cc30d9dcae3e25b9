namespace ProtoBuf
{
    /// <summary>
    /// Additional information about a subitem being written or read.  This should be treated as an opaque token, and not used or modified directly.
    /// </summary>
    public struct SubItemToken
    {
        /// <summary>
        /// Internal and readonly, so outside code can only pass the token back unchanged.
        /// </summary>
        internal readonly int value;
        internal SubItemToken(int value) {
            this.value = value;
        }
    }
}
