using System.Collections.Generic;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents an OData ordering clause; it enumerates the ordering tokens of the request.
    /// </summary>
    public interface IOrderByClause<T> : IClause<T>, IEnumerable<IOrderByToken<T>>
    {
    }
}
