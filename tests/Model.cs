/*
 * Defines the entities and services that the tests run against. Material is keyed by Plant then
 * Number, and Materials keeps it in a list, filling Parts through an expand resolver when a query
 * asks for it. Documents keeps stream content by Id and answers a missing Id with null.
 * MaterialService registers both methods, and ExtendedMaterialService inherits its WebServiceData
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.Data.Services.Common;
using System.Linq;
using powerGateServer.SDK;
using powerGateServer.SDK.Streams;

namespace Tests
{
    // Entities, service methods and a web service written as a user of the SDK writes them.

    [DataServiceKey("Plant", "Number")]
    public class Material
    {
        public string Number { get; set; }
        public string Plant { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Weight is an int here, so comparisons in query tests are whole numbers.
        /// </summary>
        public int Weight { get; set; }
        public IEnumerable<Part> Parts { get; set; }
    }

    /// <summary>
    /// Part has no DataServiceKey attribute, which is why GetDataServiceKeys throws on it in the
    /// helper tests.
    /// </summary>
    public class Part
    {
        public string Name { get; set; }
    }

    public class Materials : ServiceMethod<Material>
    {
        /// <summary>
        /// Public, so a test can read or fill the stored list directly.
        /// </summary>
        public readonly List<Material> Items = new List<Material>();

        public override IEnumerable<Material> Query(IExpression<Material> expression)
        {
            // For Material "7" the expanded Parts holds one Part named "7-1".
            expression.Expand.OnNavigationPropertyDemand(m => m.Parts).Call(m => new[] {new Part {Name = m.Number + "-1"}});
            return expression.Execute(Items).Cast<Material>();
        }

        public override void Create(Material entity)
        {
            Items.Add(entity);
        }

        public override void Update(Material entity)
        {
            // Matches by Number alone and ignores Plant. An unknown Number gives -1, and the
            // indexer then throws ArgumentOutOfRangeException.
            Items[Items.FindIndex(m => m.Number == entity.Number)] = entity;
        }

        public override void Delete(Material entity)
        {
            // Material does not override Equals, so only the stored instance itself is removed;
            // another object with the same keys leaves the list unchanged.
            Items.Remove(entity);
        }
    }

    public class Document : Streamable
    {
        public string Id { get; set; }
    }

    public class Documents : StreamableServiceMethod<Document>
    {
        private readonly Dictionary<string, byte[]> _content = new Dictionary<string, byte[]>();

        public override IStream Download(Document entity)
        {
            byte[] content;
            // A missing Id gives null rather than an exception.
            return _content.TryGetValue(entity.Id, out content) ? new ByteStream(content) : null;
        }

        public override void Upload(Document entity, IStream stream)
        {
            _content[entity.Id] = stream.ReadAll();
        }

        public override void DeleteStream(Document entity)
        {
            _content.Remove(entity.Id);
        }

        public override IEnumerable<Document> Query(IExpression<Document> expression)
        {
            throw new NotSupportedException();
        }

        public override void Create(Document entity)
        {
            throw new NotSupportedException();
        }

        public override void Update(Document entity)
        {
            throw new NotSupportedException();
        }

        public override void Delete(Document entity)
        {
            throw new NotSupportedException();
        }
    }

    [WebServiceData("ERP", "Materials")]
    public class MaterialService : WebService
    {
        public MaterialService()
        {
            AddMethod(new Materials());
            AddMethod(new Documents());
        }
    }

    /// <summary>
    /// Declares no attribute of its own, so WebServiceData is found only through MaterialService.
    /// </summary>
    public class ExtendedMaterialService : MaterialService
    {
    }
}
