/*
 * Checks that a web service looks up its methods by entity type, and that the manager builds,
 * registers and removes a service from its WebServiceInfo.
 */
using System;
using System.Linq;
using Host;
using Xunit;

namespace Tests
{
    public class WebServiceTests
    {
        [Fact]
        public void GetMethodFindsTheMethodAddedForAnEntityTypeAndNullForNone()
        {
            var service = new MaterialService();

            // The test expects the Material method to come before the Document one.
            Assert.Equal(new[] {typeof (Material), typeof (Document)}, service.Methods.Select(m => m.EntityType));
            Assert.Same(service.Methods.First(), service.GetMethod<Material>());
            Assert.IsType<Documents>(service.GetMethod<Document>());
            // No method handles Part, so the lookup gives null.
            Assert.Null(service.GetMethod<Part>());
        }

        [Fact]
        public void TheHostRegistersAServiceFromItsDataAndDestroysIt()
        {
            var manager = new WebServiceManager();
            var info = new WebServiceInfo(typeof (MaterialService), new Uri("http://localhost:8080/"));

            var service = manager.RegisterService(info);

            Assert.IsType<MaterialService>(service);
            Assert.Same(info, service.Info);
            Assert.Same(manager, service.Manager);
            // Registration is expected to extend the base address to the service's full address
            // under ERP/Materials.
            Assert.Equal(new Uri("http://localhost:8080/ERP/Materials"), service.Info.Url);
            Assert.Same(service, Assert.Single(manager.Services));
            manager.DestroyService(service);
            Assert.Empty(manager.Services);
        }
    }
}
