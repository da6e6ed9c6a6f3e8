namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents a way to handle <see cref="powerGateServer.SDK.Streamable" /> objects within an
    ///     <see cref="powerGateServer.SDK.IServiceMethod" />.
    /// </summary>
    /// <typeparam name="T">Specifies the target entity to execute the methods for.</typeparam>
    public interface IStreamableServiceMethod<in T> where T : Streamable
    {
        /// <summary>
        ///     Gets the <see cref="powerGateServer.SDK.IStream" /> assigned to the entity of type T.
        /// </summary>
        IStream Download(T entity);

        /// <summary>
        ///     Replaces the original stream of the entitity of type T with the specified replacement.
        /// </summary>
        void Upload(T entity, IStream stream);

        /// <summary>
        ///     Removes the given stream from the entity of the type T.
        /// </summary>
        void DeleteStream(T entity);
    }
}
