/*
 * Exercises service methods through the untyped IServiceMethod and streamable interfaces. Create,
 * update, query and delete must reach the typed Materials members, and entities of another type
 * must fail with InvalidCastException. A Documents upload must be readable until its stream is
 * deleted, after which the document's stream details are reset.
 */
using System;
using System.Linq;
using System.Text;
using Host;
using powerGateServer.SDK;
using powerGateServer.SDK.Streams;
using Xunit;

namespace Tests
{
    public class ServiceMethodTests
    {
        [Fact]
        public void UntypedCallsReachTheTypedMembers()
        {
            var materials = new Materials();
            IServiceMethod method = materials;

            method.Create(new Material {Number = "1", Title = "Bolt"});
            method.Update(new Material {Number = "1", Title = "Nut"});
            Assert.Equal("Nut", Assert.Single(materials.Items).Title);
            // An identity query must hand back the very instance held in Items, not a copy.
            Assert.Same(materials.Items[0], method.Query(new QueryExpression<Material>(q => q)).Cast<Material>().Single());
            method.Delete(materials.Items[0]);

            Assert.Empty(materials.Items);
            Assert.Equal("Materials", method.Name);
        }

        [Fact]
        public void AnEntityOfAnotherTypeIsRefused()
        {
            IServiceMethod method = new Materials();

            Assert.Throws<InvalidCastException>(() => method.Create(new Part()));
            Assert.Throws<InvalidCastException>(() => method.Update(new Document()));
            Assert.Throws<InvalidCastException>(() => method.Delete("1"));
            // A query built for another entity type is refused the same way as the entity calls.
            Assert.Throws<InvalidCastException>(() => method.Query(new QueryExpression<Part>(q => q)));
        }

        [Fact]
        public void UploadedContentComesBackUntilTheStreamIsDeleted()
        {
            IStreamableServiceMethod<Document> method = new Documents();
            var document = new Document {Id = "A"};

            method.Upload(document, new ByteStream(Encoding.UTF8.GetBytes("drawing")));
            Assert.Equal("drawing", Encoding.UTF8.GetString(method.Download(document).ReadAll()));
            method.DeleteStream(document);

            Assert.Null(method.Download(document));
            // After deletion the test expects an empty file name, the generic binary content type
            // and no ETag or mode.
            Assert.Equal("", document.FileName);
            Assert.Equal("application/octet-stream", document.GetContentType());
            Assert.Null(document.GetETag());
            Assert.Null(document.Mode);
        }
    }
}
