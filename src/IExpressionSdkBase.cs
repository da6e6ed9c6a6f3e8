using System.Linq.Expressions;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents a SDK expression that wraps a <see cref="System.Linq.Expressions.Expression" />.
    /// </summary>
    public interface IExpressionSdkBase
    {
        /// <summary>
        ///     Gets the base <see cref="System.Linq.Expressions.Expression" />.
        /// </summary>
        Expression Base { get; }
    }
}
