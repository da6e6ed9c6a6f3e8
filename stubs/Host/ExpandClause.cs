// Stand-in for the server that hosts web services built on this SDK: the request's expanded navigation paths.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using powerGateServer.SDK;

namespace Host
{
    /// <summary>
    ///     The request's expanded navigation paths, and the resolvers that the service method registers for them.
    /// </summary>
    public class ExpandClause<T> : IExpandClause<T>
    {
        private readonly List<ExpandToken<T>> _tokens;
        private readonly Dictionary<PropertyInfo, Func<T, object>> _resolvers = new Dictionary<PropertyInfo, Func<T, object>>();

        public ExpandClause(IEnumerable<string> paths)
        {
            _tokens = paths.Select(path => new ExpandToken<T>(path)).ToList();
        }

        public bool IsSet()
        {
            return _tokens.Count > 0;
        }

        public ILazyLoad<T, IEnumerable<TNavProp>> OnNavigationPropertyDemand<TNavProp>(Expression<Func<T, IEnumerable<TNavProp>>> property)
        {
            var member = (PropertyInfo) ExpressionReader.Member(property.Body).Member;
            return new LazyLoad<T, IEnumerable<TNavProp>>(resolver => _resolvers[member] = entity => resolver(entity));
        }

        /// <summary>
        ///     Sets each expanded property that has a resolver on every entity to the resolver's result.
        /// </summary>
        internal void Load(IList<T> entities)
        {
            var expanded = _tokens.Select(token => token.PropertyNames.Split('/')[0]).ToList();
            foreach (var resolver in _resolvers.Where(r => expanded.Contains(r.Key.Name)))
                foreach (var entity in entities)
                    resolver.Key.SetValue(entity, resolver.Value(entity), null);
        }

        public IEnumerator<IExpandToken<T>> GetEnumerator()
        {
            return _tokens.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
