using System.Linq;
using Xunit;

namespace Tests
{
    public class WebServiceTests
    {
        [Fact]
        public void GetMethodFindsTheMethodAddedForAnEntityTypeAndNullForNone()
        {
            var service = new MaterialService();

            Assert.Equal(new[] {typeof (Material), typeof (Document)}, service.Methods.Select(m => m.EntityType));
            Assert.Same(service.Methods.First(), service.GetMethod<Material>());
            Assert.IsType<Documents>(service.GetMethod<Document>());
            Assert.Null(service.GetMethod<Part>());
        }
    }
}
