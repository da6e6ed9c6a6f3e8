// Stand-in for the server that hosts web services built on this SDK: the request's ordering.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using powerGateServer.SDK;

namespace Host
{
    /// <summary>
    ///     The request's ordering: its tokens in request order.
    /// </summary>
    public class OrderByClause<T> : IOrderByClause<T>
    {
        private readonly List<OrderByToken<T>> _tokens;

        public OrderByClause(List<OrderByToken<T>> tokens)
        {
            _tokens = tokens;
        }

        /// <summary>
        ///     Gets the last ordering call, or null where the request orders nothing.
        /// </summary>
        public Expression Base
        {
            get { return IsSet() ? _tokens.Last().Base : null; }
        }

        public bool IsSet()
        {
            return _tokens.Count > 0;
        }

        public IEnumerable<T> Execute(IEnumerable<T> entities)
        {
            return _tokens.Aggregate(entities, (ordered, token) => token.Execute(ordered));
        }

        public IEnumerator<IOrderByToken<T>> GetEnumerator()
        {
            return _tokens.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
