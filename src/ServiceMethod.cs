using System;
using System.Collections;
using System.Collections.Generic;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents an extendible service method.
    /// </summary>
    /// <remarks>
    ///     Inherit this class and let it implement your logic to customize your service methods.
    /// </remarks>
    /// <typeparam name="T">Specifies the service entity to be accessed.</typeparam>
    public abstract class ServiceMethod<T> : IServiceMethod
    {
        /// <summary>
        ///     Returns if data X of type T exists.
        /// </summary>
        /// <remarks>
        ///     Whether or not the data X exists and returns it.
        /// </remarks>
        /// <param name="expression">Specifies the data you want to retrieve.</param>
        public abstract IEnumerable<T> Query(IExpression<T> expression);

        /// <summary>
        ///     Sends an updated instance of entity X to this service method to be updated.
        /// </summary>
        /// <param name="entity">The updated entity.</param>
        public abstract void Update(T entity);

        /// <summary>
        ///     Gets the name of the method, which by default is the name of the implementing type.
        /// </summary>
        public virtual string Name
        {
            // Derived classes may override the name; by default it is the concrete class name.
            get { return GetType().Name; }
        }

        /// <summary>
        ///     Returns the <see cref="System.Type" /> of the current service method.
        /// </summary>
        public Type EntityType
        {
            // Used by WebService.GetMethod to find the method serving a given entity type.
            get { return typeof (T); }
        }

        /// <summary>
        ///     Inserts a new instance of the entity type X to this service method.
        /// </summary>
        /// <param name="entity">The entity to insert.</param>
        public abstract void Create(T entity);

        /// <summary>
        ///     Removes the existing entitiy of the type X from this service method.
        /// </summary>
        /// <param name="entity">The entity to remove.</param>
        public abstract void Delete(T entity);

        #region explicit implementations for IServiceMethod

        /// <summary>
        /// The untyped interface forwards to the typed members; a mismatched expression or entity
        /// type throws InvalidCastException on the cast.
        /// </summary>
        IEnumerable IServiceMethod.Query(IExpression expression)
        {
            return Query((IExpression<T>) expression);
        }

        void IServiceMethod.Update(object entity)
        {
            // A null entity casts without error for reference types and is passed on to Update.
            Update((T) entity);
        }

        void IServiceMethod.Create(object entity)
        {
            Create((T) entity);
        }

        void IServiceMethod.Delete(object entity)
        {
            Delete((T) entity);
        }

        #endregion
    }
}
