// Stand-in for the server that hosts web services built on this SDK: hands a service method's resolver to the expand clause.
using System;
using powerGateServer.SDK;

namespace Host
{
    /// <summary>
    ///     Hands the resolver that a service method registers for a navigation property to its keeper.
    /// </summary>
    public class LazyLoad<TEntity, TNavProp> : ILazyLoad<TEntity, TNavProp>
    {
        private readonly Action<Func<TEntity, TNavProp>> _keep;

        public LazyLoad(Action<Func<TEntity, TNavProp>> keep)
        {
            _keep = keep;
        }

        public void Call(Func<TEntity, TNavProp> resolveEntities)
        {
            _keep(resolveEntities);
        }
    }
}
