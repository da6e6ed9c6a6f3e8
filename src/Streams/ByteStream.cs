using System.IO;

namespace powerGateServer.SDK.Streams
{
    /// <summary>
    ///     Represents a <see cref="System.Byte" />-Array based stream implementation.
    /// </summary>
    public class ByteStream : StreamBase
    {
        /// <summary>
        ///     Initializes a new <see cref="powerGateServer.SDK.Streams.ByteStream" />-instance.
        /// </summary>
        /// <param name="buffer">Returns the specified buffer on calls to the <see cref="ReadAll" />-method.</param>
        public ByteStream(byte[] buffer)
        {
            _buffer = buffer;
            // The MemoryStream wraps the same array, so changes to the buffer after construction
            // show both in Source and in ReadAll.
            Source = new MemoryStream(buffer);
        }

        /// <summary>
        ///     Returns all readable bytes from the source.
        /// </summary>
        public override byte[] ReadAll()
        {
            // Returns the caller's array itself, not a copy, regardless of the position of Source.
            return _buffer;
        }

        private readonly byte[] _buffer;
    }
}
