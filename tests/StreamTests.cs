/*
 * Checks the SDK's stream wrappers. Each reads its whole content through ReadAll and closes its
 * underlying source on Dispose, a file wrapper creates a missing file empty, and a general wrapper
 * reads from the source's current position.
 */
using System.IO;
using powerGateServer.SDK;
using powerGateServer.SDK.Streams;
using Xunit;
using FileStream = powerGateServer.SDK.Streams.FileStream;
using Stream = powerGateServer.SDK.Streams.Stream;

namespace Tests
{
    public class StreamTests
    {
        private static readonly byte[] Bytes = {1, 2, 3};

        [Fact]
        public void EachWrapperReadsAllItsBytesAndDisposeClosesTheSource()
        {
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, Bytes);

            foreach (var stream in new IStream[] {new ByteStream(Bytes), new FileStream(path), new Stream(new MemoryStream(Bytes))})
            {
                Assert.Equal(Bytes, stream.ReadAll());
                stream.Dispose();
                Assert.False(stream.Source.CanRead);
            }
            File.Delete(path);
        }

        [Fact]
        public void FileStreamCreatesAMissingFileEmpty()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            using (var stream = new FileStream(new FileInfo(path)))
                Assert.Empty(stream.ReadAll());

            Assert.True(File.Exists(path));
            File.Delete(path);
        }

        [Fact]
        public void StreamReadsFromTheSourcesPositionToItsEnd()
        {
            // Starting at position 1 means only the last two of the three bytes are read.
            var source = new MemoryStream(Bytes) {Position = 1};

            Assert.Equal(new byte[] {2, 3}, new Stream(source).ReadAll());
        }
    }
}
