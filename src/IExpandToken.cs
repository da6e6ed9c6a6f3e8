using System.Collections.Generic;
using System.Linq.Expressions;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents a single $expand clause.
    /// </summary>
    public interface IExpandToken<T> : IExpressionSdkBase
    {
        /// <summary>
        ///     Gets the expanded properties seperated by / as specified in the client request.
        /// </summary>
        string PropertyNames { get; }

        /// <summary>
        ///     Gets the queried member properties.
        /// </summary>
        IEnumerable<Expression> MemberExpressions { get; }
    }
}
