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
            // Reads from the current position until the source ends, however many reads it takes.
            using (var buffer = new MemoryStream())
            {
                Source.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}
