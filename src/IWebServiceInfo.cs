using System;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents a Dependency Injection and Inversion of Control maintainable representation of data which is
    ///     necessary to retrieve required service instances.
    /// </summary>
    public interface IWebServiceInfo
    {
        /// <summary>
        ///     Gets the <see cref="System.Type" /> of the target data service instance.
        /// </summary>
        Type ServiceType { get; }

        /// <summary>
        ///     Gets the url-safe path under which this webservice can be located on the web server.
        /// </summary>
        string Path { get; }

        /// <summary>
        ///     Gets the service's name that has been provided during registration.
        /// </summary>
        string ServiceName { get; }

        /// <summary>
        ///     Gets the full-qualified url under which this web service can be located.
        /// </summary>
        Uri Url { get; }
    }
}
