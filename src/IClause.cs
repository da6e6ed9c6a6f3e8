using System;
using System.Collections.Generic;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents a LINQ-expression clause for <see cref="System.Func{T, TResult}" />-delegates.
    /// </summary>
    public interface IClause<T> : IExpressionSdkBase
    {
        /// <summary>
        ///     Executes the current clause and it's expression graph.
        /// </summary>
        IEnumerable<T> Execute(IEnumerable<T> entities);

        /// <summary>
        ///     Determines whether or not a criteria is set and the clause should therefor be exeucted.
        /// </summary>
        bool IsSet();
    }
}
