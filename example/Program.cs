/*
 * Hosts an in-memory engineering service and drives it from Main the way request handling would.
 * The service holds two service methods: one for items kept in a list, and one for drawing content
 * kept by name. Main registers the service with a WebServiceManager and fetches each method by its
 * entity type. It then creates, queries, updates and deletes items, and uploads, downloads and
 * removes one drawing's bytes. Last, it destroys the service. Item queries fill BomRows only when
 * the query expands that path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Services.Common;
using System.Linq;
using System.Text;
using Host;
using powerGateServer.SDK;
using powerGateServer.SDK.Helpers;
using powerGateServer.SDK.Streams;

namespace Example
{
    /// <summary>
    /// GetDataServiceKeys reads this attribute, so Number alone decides which stored item Update
    /// and Delete match.
    /// </summary>
    [DataServiceKey("Number")]
    public class Item
    {
        public string Number { get; set; }
        public string Title { get; set; }
        public double Weight { get; set; }
        /// <summary>
        /// Stays null unless a query expands "BomRows", and Print then shows no BOM.
        /// </summary>
        public IEnumerable<BomRow> BomRows { get; set; }
    }

    public class BomRow
    {
        public string ChildNumber { get; set; }
        public int Quantity { get; set; }
    }

    /// <summary>
    ///     Items kept in a list; each item's bill of materials is resolved when a request expands it.
    /// </summary>
    public class Items : ServiceMethod<Item>
    {
        /// <summary>
        /// Create does not check keys, so two items with the same Number can both be stored;
        /// IndexOf then finds the earlier one.
        /// </summary>
        private readonly List<Item> _items = new List<Item>();

        public override IEnumerable<Item> Query(IExpression<Item> expression)
        {
            // The resolver must be registered before Execute, because Execute loads the expanded
            // properties. For item "100" it gives one row, 2 x "100-01".
            expression.Expand.OnNavigationPropertyDemand(i => i.BomRows)
                .Call(i => new[] {new BomRow {ChildNumber = i.Number + "-01", Quantity = 2}});
            // Execute returns a non-generic sequence, so Cast types it back to Item.
            return expression.Execute(_items).Cast<Item>();
        }

        public override void Create(Item entity)
        {
            _items.Add(entity);
        }

        public override void Update(Item entity)
        {
            // The whole stored item is replaced. If the keys match no item, IndexOf gives -1 and
            // the list indexer throws ArgumentOutOfRangeException.
            _items[IndexOf(entity)] = entity;
        }

        public override void Delete(Item entity)
        {
            _items.RemoveAt(IndexOf(entity));
        }

        private int IndexOf(Item entity)
        {
            var keys = entity.GetDataServiceKeys();
            // Key pairs are compared in order, so new Item {Number = "300"} matches the stored
            // "300" whatever its other fields hold.
            return _items.FindIndex(i => i.GetDataServiceKeys().SequenceEqual(keys));
        }
    }

    [DataServiceKey("Name")]
    public class Drawing : Streamable
    {
        public string Name { get; set; }
    }

    /// <summary>
    ///     Keeps the content uploaded for each drawing; the drawings themselves are not listed.
    /// </summary>
    public class Drawings : StreamableServiceMethod<Drawing>
    {
        /// <summary>
        /// Holds the drawing content, keyed by drawing name; a second upload under the same name
        /// replaces the first.
        /// </summary>
        private readonly Dictionary<string, byte[]> _content = new Dictionary<string, byte[]>();

        public override void Upload(Drawing entity, IStream stream)
        {
            _content[entity.Name] = stream.ReadAll();
        }

        public override IStream Download(Drawing entity)
        {
            // Downloading a name with no content throws KeyNotFoundException from the dictionary
            // indexer.
            return new ByteStream(_content[entity.Name]);
        }

        public override void DeleteStream(Drawing entity)
        {
            // Removing a name that has no content does nothing.
            _content.Remove(entity.Name);
        }

        public override IEnumerable<Drawing> Query(IExpression<Drawing> expression)
        {
            // Only the stream operations work; querying or changing drawing records throws
            // NotSupportedException.
            throw new NotSupportedException();
        }

        public override void Create(Drawing entity)
        {
            throw new NotSupportedException();
        }

        public override void Update(Drawing entity)
        {
            throw new NotSupportedException();
        }

        public override void Delete(Drawing entity)
        {
            throw new NotSupportedException();
        }
    }

    [WebServiceData("ERP", "Engineering")]
    public class EngineeringService : WebService
    {
        public EngineeringService()
        {
            AddMethod(new Items());
            AddMethod(new Drawings());
        }
    }

    /// <summary>
    ///     Does the host's part: registers the service, then calls its methods as requests would.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var manager = new WebServiceManager();
            // The manager creates the EngineeringService itself from its type, so the constructor
            // has added both methods before Methods is listed.
            var service = manager.RegisterService(new WebServiceInfo(typeof (EngineeringService), new Uri("http://localhost:8080/")));
            Console.WriteLine("Registered " + service.Info.Url);
            foreach (var method in service.Methods)
                Console.WriteLine("Method " + method.Name + " for " + method.EntityType.Name);

            IServiceMethod items = service.GetMethod<Item>();
            items.Create(new Item {Number = "100", Title = "Bolt M6", Weight = 0.01});
            items.Create(new Item {Number = "200", Title = "Bolt M8", Weight = 0.02});
            items.Create(new Item {Number = "300", Title = "Nut M8", Weight = 0.005});

            // Trace: "Nut M8" fails StartsWith("Bolt"), leaving 200 (0.02) and 100 (0.01).
            // Descending weight puts 200 first, and Take(2) keeps both.
            var heavyBolts = new QueryExpression<Item>(
                q => q.Where(i => i.Title.StartsWith("Bolt") && i.Weight > 0.001).OrderByDescending(i => i.Weight).Take(2), "BomRows");
            Print("Bolts, heaviest first:", items.Query(heavyBolts));

            // Update needs the full entity, because it replaces the stored one rather than merging
            // fields.
            items.Update(new Item {Number = "100", Title = "Bolt M6 zinc plated", Weight = 0.01});
            // Only the key is set, because Delete matches by key alone.
            items.Delete(new Item {Number = "300"});
            // Expected result: 100 "Bolt M6 zinc plated", then 200, in string order of Number.
            Print("After the update and the delete:", items.Query(new QueryExpression<Item>(q => q.OrderBy(i => i.Number), "BomRows")));

            // The cast exposes Upload, Download and DeleteStream, which the non-generic method
            // interface lacks.
            var drawings = (IStreamableServiceMethod<Drawing>) service.GetMethod<Drawing>();
            var drawing = new Drawing {Name = "100.txt"};
            drawings.Upload(drawing, new ByteStream(Encoding.UTF8.GetBytes("Bolt M6, DIN 933, zinc plated")));
            // The using block disposes the downloaded stream after its bytes are read.
            using (var download = drawings.Download(drawing))
                Console.WriteLine("Downloaded " + drawing.Name + ": " + Encoding.UTF8.GetString(download.ReadAll()));
            // After this call, another Download of "100.txt" would throw KeyNotFoundException.
            drawings.DeleteStream(drawing);

            manager.DestroyService(service);
            // Prints 0, because this service was the manager's only one.
            Console.WriteLine("Services left: " + manager.Services.Count());
        }

        private static void Print(string heading, IEnumerable rows)
        {
            Console.WriteLine(heading);
            // Each row is cast to Item, so a sequence of any other entity type throws
            // InvalidCastException.
            foreach (Item item in rows)
            {
                // Formats the keys as "Number=100".
                var keys = string.Join(", ", item.GetDataServiceKeys().Select(k => k.Key + "=" + k.Value));
                var bom = item.BomRows == null ? "" : " BOM: " + string.Join(", ", item.BomRows.Select(r => r.Quantity + " x " + r.ChildNumber));
                Console.WriteLine("  " + keys + " " + item.Title + " " + item.Weight + " kg" + bom);
            }
        }
    }
}
