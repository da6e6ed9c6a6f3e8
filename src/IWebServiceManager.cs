using System.Collections.Generic;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Provides methods to retrieve, register and also unregister registered web services.
    /// </summary>
    public interface IWebServiceManager
    {
        /// <summary>
        ///     Gets all registered services that exist in the current <see cref="powerGateServer.SDK.IWebServiceManager" />.
        /// </summary>
        IEnumerable<WebService> Services { get; }

        /// <summary>
        ///     Registers the specified <see cref="powerGateServer.SDK.WebService" /> in the current host environment.
        /// </summary>
        /// <param name="webServiceInfo">
        ///     Specifies information like the type and name of the initial service configuration.
        /// </param>
        WebService RegisterService(IWebServiceInfo webServiceInfo);

        /// <summary>
        ///     Removes a previously registered web service instance and configuration from the current host environment.
        /// </summary>
        /// <param name="webService">The target web service instance.</param>
        void DestroyService(WebService webService);
    }
}
