namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents a function within an expression.
    /// </summary>
    public interface IFunction : IExpressionSdkBase
    {
        /// <summary>
        ///     Gets the name of the current function.
        /// </summary>
        string Name { get; }
    }
}
