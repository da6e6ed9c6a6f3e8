namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents an <see cref="powerGateServer.SDK.IStreamableServiceMethod{T}" />.
    /// </summary>
    /// <typeparam name="T">Specifies the entity being handled by this method.</typeparam>
    public abstract class StreamableServiceMethod<T> : ServiceMethod<T>, IStreamableServiceMethod<T>
        where T : Streamable
    {
        /// <summary>
        ///     Gets the <see cref="powerGateServer.SDK.IStream" /> assigned to the entity of type T.
        /// </summary>
        public abstract IStream Download(T entity);

        /// <summary>
        ///     Replaces the original stream of the entitity of type T with the specified replacement.
        /// </summary>
        public abstract void Upload(T entity, IStream stream);

        /// <summary>
        ///     Removes the given stream from the entity of the type T.
        /// </summary>
        public abstract void DeleteStream(T entity);
    }
}
