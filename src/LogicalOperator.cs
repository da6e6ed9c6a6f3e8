namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents all supported logical operators usable within the Powergate SDK
    /// </summary>
    public enum LogicalOperator
    {
        /// <summary>
        ///     Represents a logical AND target.
        /// </summary>
        And = 0,

        /// <summary>
        ///     Represents a logical OR target.
        /// </summary>
        Or = 1,
    }
}
