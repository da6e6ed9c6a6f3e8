namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents supported ordering methods in queries.
    /// </summary>
    public enum OrderingMethod
    {
        /// <summary>
        ///     Specifies 'OrderBy'.
        /// </summary>
        OrderBy = 0,

        /// <summary>
        ///     Specifies 'ThenBy'.
        /// </summary>
        ThenBy = 1,

        /// <summary>
        ///     Specifies 'OrderByDescending'.
        /// </summary>
        OrderByDescending = 2,

        /// <summary>
        ///     Specifies 'ThenByDescending'.
        /// </summary>
        ThenByDescending = 3
    }
}
