using System;
using System.IO;

namespace powerGateServer.SDK.Streams
{
    public class Stream : StreamBase
    {
        public Stream(System.IO.Stream source)
        {
            Source = source;
        }

        public override byte[] ReadAll()
        {
            var buffer = new byte[Source.Length];
            // Reads once from the current position and ignores the count returned, so a nonzero
            // position or a short read leaves trailing zeros in the buffer.
            Source.Read(buffer, 0, Convert.ToInt32(Source.Length));
            return buffer;
        }
    }
}
