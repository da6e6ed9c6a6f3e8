// Stand-in for the server that hosts web services built on this SDK: the registration data of one service.
using System;
using powerGateServer.SDK;
using powerGateServer.SDK.Helpers;

namespace Host
{
    /// <summary>
    ///     The registration data that the host reads from a service type's <see cref="WebServiceData" />.
    /// </summary>
    public class WebServiceInfo : IWebServiceInfo
    {
        public WebServiceInfo(Type serviceType, Uri baseAddress)
        {
            var data = serviceType.GetAttribute<WebServiceData>();
            ServiceType = serviceType;
            Path = data.Path;
            ServiceName = data.Name;
            Url = new Uri(baseAddress, string.IsNullOrEmpty(Path) ? ServiceName : Path + "/" + ServiceName);
        }

        public Type ServiceType { get; private set; }

        public string Path { get; private set; }

        public string ServiceName { get; private set; }

        public Uri Url { get; private set; }
    }
}
