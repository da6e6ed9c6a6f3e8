using System;
using System.IO;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents a serializable binary stream.
    /// </summary>
    /// <remarks>
    ///     Use the <see cref="powerGateServer.SDK.Streamable" /> class to support streams within your entities.
    /// </remarks>
    public interface IStream : IDisposable
    {
        /// <summary>
        ///     Gets the current stream implementation.
        /// </summary>
        Stream Source { get; }

        /// <summary>
        ///     Returns all readable bytes from the source <see cref="System.IO.Stream" />.
        /// </summary>
        byte[] ReadAll();
    }
}
