using System;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents a serialized representation to retrieve initial service data.
    /// </summary>
    /// <remarks>
    ///     This class is used by IoC containers for loading maximum flexibility and initialization data.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class)]
    public class WebServiceData : Attribute
    {
        internal string Path { get; private set; }

        internal string Name { get; private set; }

        /// <summary>
        /// A name-only registration leaves Path as the empty string.
        /// </summary>
        public WebServiceData(string name) : this(string.Empty, name)
        {
        }

        public WebServiceData(string path, string name)
        {
            Path = path;
            Name = name;
        }
    }
}
