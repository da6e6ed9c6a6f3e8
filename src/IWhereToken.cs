using System.Reflection;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents a where-statement within an expression.
    /// </summary>
    public interface IWhereToken<T> : IExpressionSdkBase
    {
        /// <summary>
        ///     Gets the used function within the expression.
        /// </summary>
        IFunction Function { get; }

        /// <summary>
        ///     Gets the queried property of the expression.
        /// </summary>
        MemberInfo Property { get; }

        /// <summary>
        ///     Gets the property name of the expression.
        /// </summary>
        string PropertyName { get; }

        /// <summary>
        ///     Gets the queried value of the expression,
        /// </summary>
        object Value { get; }

        /// <summary>
        ///     Gets the operator used in the current expression.
        /// </summary>
        OperatorType? Operator { get; }

        /// <summary>
        ///     Gets or sets a logical operator for combining this expression with the next one.
        /// </summary>
        LogicalOperator? Rule { get; set; }
    }
}
