using System.IO;

namespace powerGateServer.SDK.Streams
{
    /// <summary>
    ///     Represents a <see cref="System.IO.FileInfo" />-based stream implementation.
    /// </summary>
    public class FileStream : StreamBase
    {
        /// <summary>
        ///     Initializes a new <see cref="powerGateServer.SDK.Streams.FileStream" />-instance from an existing
        ///     <see cref="System.IO.FileInfo" />-instance.
        /// </summary>
        public FileStream(FileInfo file)
        {
            _file = file;
            // OpenOrCreate creates an empty file when none exists, so a missing path yields an
            // empty download instead of an exception.
            Source = new System.IO.FileStream(file.FullName, FileMode.OpenOrCreate, FileAccess.Read);
        }

        /// <summary>
        ///     Initializes a new <see cref="powerGateServer.SDK.Streams.FileStream" />-instance from a file location.
        /// </summary>
        public FileStream(string fileLocation)
            : this(new FileInfo(fileLocation))
        {
        }

        /// <summary>
        ///     Returns all readable bytes from the source.
        /// </summary>
        public override byte[] ReadAll()
        {
            // Reads the file again by path, independent of Source and its current position.
            return File.ReadAllBytes(_file.FullName);
        }

        private readonly FileInfo _file;
    }
}
