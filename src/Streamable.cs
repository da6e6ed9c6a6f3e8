using System.IO;
using System.Data.Services.Common;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents a base class for supporting streams within data services.
    /// </summary>
    /// <remarks>
    ///     This is the only base class that supports streams at the current version of the OData data services spec.
    /// </remarks>
    [HasStream]
    public abstract class Streamable
    {
        /// <summary>
        /// Common MIME strings for overrides of GetContentType.
        /// </summary>
        protected static class ContentTypes
        {
            public static class Application
            {
                public static string OctetStream
                {
                    get { return "application/octet-stream"; }
                }

                public static string Json
                {
                    get { return "application/json"; }
                }

                public static string AtomXml
                {
                    get { return "application/atom+xml"; }
                }

                public static string Xml
                {
                    get { return "application/xml"; }
                }

                public static string Pdf
                {
                    get { return "application/pdf"; }
                }
            }

            public static class Multipart
            {
                public static string FormData
                {
                    get { return "multipart/form-data"; }
                }
            }

            public static class Text
            {
                public static string Html
                {
                    get { return "text/html"; }
                }

                public static string Plain
                {
                    get { return "text/plain"; }
                }
            }
        }

        /// <summary>
        ///     Gets the <see cref="System.IO.FileInfo" />-instance of the current serialized file.
        /// </summary>
        /// <remarks>Internal property used to retrieve the reference file located on the server's hard disk.</remarks>
        internal FileInfo ChachedStream;

        /// <summary>
        ///     Gets or sets the file name of the current streamable entity.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        ///     Initializes a new <see cref="powerGateServer.SDK.Streamable" />-instance.
        /// </summary>
        protected Streamable()
        {
            // Starts as an empty string rather than null so callers can use it without a null
            // check.
            FileName = "";
        }

        /// <summary>
        ///     Gets the related content type of the stream provided by this class.
        /// </summary>
        public virtual string GetContentType()
        {
            // Default for entities that do not override the content type.
            return ContentTypes.Application.OctetStream;
        }

        /// <summary>
        ///     Gets the E-Tag of the current stream associated with this class.
        /// </summary>
        public virtual string GetETag()
        {
            // Null means no E-Tag is supplied for the stream.
            return null;
        }

        /// <summary>
        /// Null until a transaction sets it; Create, Update and Delete are the possible values.
        /// </summary>
        public TransactionMode? Mode = null;
    }
}
