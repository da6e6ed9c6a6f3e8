// Stand-in for the server that hosts web services built on this SDK: it creates and keeps the registered services.
using System;
using System.Collections.Generic;
using powerGateServer.SDK;

namespace Host
{
    /// <summary>
    ///     Creates web services from their registration data and keeps them until they are destroyed.
    /// </summary>
    public class WebServiceManager : IWebServiceManager
    {
        private readonly List<WebService> _services = new List<WebService>();

        public IEnumerable<WebService> Services
        {
            get { return _services; }
        }

        public WebService RegisterService(IWebServiceInfo webServiceInfo)
        {
            var service = (WebService) Activator.CreateInstance(webServiceInfo.ServiceType);
            service.Info = webServiceInfo;
            service.Manager = this;
            _services.Add(service);
            return service;
        }

        public void DestroyService(WebService webService)
        {
            _services.Remove(webService);
        }
    }
}
