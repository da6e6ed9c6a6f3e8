namespace powerGateServer.SDK.Streams
{
    /// <summary>
    ///     Represents a parsed <see cref="System.IO.Stream" /> for the <see cref="powerGateServer.SDK.Streamable" />
    ///     entities.
    /// </summary>
    /// <remarks>
    ///     At the current version of the OData data services framework it is possible to send <see cref="System.IO.Stream" />
    ///     s.
    /// </remarks>
    public abstract class StreamBase : IStream
    {
        /// <summary>
        ///     Gets the current stream implementation.
        /// </summary>
        public System.IO.Stream Source { get; protected set; }

        /// <summary>
        ///     Returns all readable bytes from the source <see cref="System.IO.Stream" />.
        /// </summary>
        public abstract byte[] ReadAll();

        /// <summary>
        ///     Closes the current <see cref="System.IO.Stream" /> and releases all related resources.
        /// </summary>
        public void Dispose()
        {
            // Disposing the wrapper always disposes Source; a derived class that leaves Source
            // null throws here.
            Source.Dispose();
        }
    }
}
