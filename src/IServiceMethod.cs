using System;
using System.Collections;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents a LINQ-Expression method
    /// </summary>
    public interface IServiceMethod
    {
        /// <summary>
        ///     Gets the name of the method.
        /// </summary>
        string Name { get; }

        /// <summary>
        ///     Gets the type of the target entitiy.
        /// </summary>
        Type EntityType { get; }

        /// <summary>
        ///     Returns if data X of the type T exists.
        /// </summary>
        /// <remarks>
        ///     Whether or not the data X exists and returns it.
        /// </remarks>
        /// <param name="expression">Specifies the data you want to retrieve.</param>
        IEnumerable Query(IExpression expression);

        /// <summary>
        ///     Sends an updated instance of entity X to this service method to be updated.
        /// </summary>
        /// <param name="entity">The updated entity.</param>
        void Update(object entity);

        /// <summary>
        ///     Inserts a new instance of the entity type X to this service method.
        /// </summary>
        /// <param name="entity">The entity to insert.</param>
        void Create(object entity);

        /// <summary>
        ///     Removes the existing entitiy of the type X from this service method.
        /// </summary>
        /// <param name="entity">The entity to remove.</param>
        void Delete(object entity);
    }
}
