using System;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents lazy loading within an OData query.
    /// </summary>
    public interface ILazyLoad<out TEntity, in TNavProp>
    {
        /// <summary>
        /// The resolver maps one entity to its related records.
        /// </summary>
        void Call(Func<TEntity, TNavProp> resolveEntities);
    }
}
