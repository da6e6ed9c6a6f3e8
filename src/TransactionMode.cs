namespace powerGateServer.SDK
{
    /// <summary>
    ///     Specifies modification content's of a data services transaction.
    /// </summary>
    public enum TransactionMode
    {
        /// <summary>
        ///     Should be used to create new entities.
        /// </summary>
        Create = 0,
        /// <summary>
        ///     Should be used to update existing entities.
        /// </summary>
        Update = 1,
        /// <summary>
        ///     Should be used to remove entities.
        /// </summary>
        Delete = 2
    }
}
