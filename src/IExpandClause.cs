using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents an OData expand clause implementation.
    /// </summary>
    public interface IExpandClause<T> : IEnumerable<IExpandToken<T>>
    {
        /// <summary>
        ///     Determines whether or not the current clause is set i.e. is used.
        /// </summary>
        bool IsSet();

        /// <summary>
        /// Registers how a navigation collection is resolved; the returned object receives the
        /// resolver through Call.
        /// </summary>
        ILazyLoad<T, IEnumerable<TNavProp>> OnNavigationPropertyDemand<TNavProp>(Expression<Func<T, IEnumerable<TNavProp>>> property);
    }
}
