using System.Collections.Generic;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents an OData filter clause; it enumerates the conditions of the request.
    /// </summary>
    public interface IWhereClause<T> : IClause<T>, IEnumerable<IWhereToken<T>>
    {
    }
}
