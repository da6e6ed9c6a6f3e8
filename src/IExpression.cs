using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents a LINQ-Expression
    /// </summary>
    public interface IExpression<T> : IExpression
    {
        /// <summary>
        ///     Evaluates the current expression details.
        /// </summary>
        IEnumerable Execute(IEnumerable<T> entities);

        /// <summary>
        ///     Gets the IWhereClause which was specified in the query.
        /// </summary>
        IWhereClause<T> Where { get; }

        /// <summary>
        /// Ordering tokens from the request.
        /// </summary>
        IOrderByClause<T> OrderBy { get; }
        /// <summary>
        /// Expansion tokens for navigation properties from the request.
        /// </summary>
        IExpandClause<T> Expand { get; }
    }

    public interface IExpression : IExpressionSdkBase
    {
        /// <summary>
        /// Number of leading records to skip for paging.
        /// </summary>
        int SkipCount { get; }
        /// <summary>
        /// Maximum number of records to return for paging.
        /// </summary>
        int TopCount { get; }
    }
}
