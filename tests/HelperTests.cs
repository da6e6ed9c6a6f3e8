/*
 * Checks three helper extensions. Data service keys come back in the attribute's order with null
 * as an empty string, and a type without the key attribute throws. Attribute lookup finds an
 * inherited attribute once and gives null where there is none. DistinctBy keeps the first element
 * for each key.
 */
using System;
using System.Linq;
using powerGateServer.SDK;
using powerGateServer.SDK.Helpers;
using Xunit;

namespace Tests
{
    public class HelperTests
    {
        [Fact]
        public void DataServiceKeysFollowTheAttributesOrderWithNullAsEmpty()
        {
            var keys = new Material {Number = "7", Title = "Bolt"}.GetDataServiceKeys();

            Assert.Equal(new[] {"Plant", "Number"}, keys.Keys);
            // Plant is unset, so its key value comes back as "".
            Assert.Equal(new[] {"", "7"}, keys.Values);
            Assert.Throws<NullReferenceException>(() => new Part().GetDataServiceKeys());
        }

        [Fact]
        public void GetAttributeFindsAnInheritedAttributeAndIsNullWithout()
        {
            Assert.NotNull(typeof (ExtendedMaterialService).GetAttribute<WebServiceData>());
            Assert.Single(typeof (ExtendedMaterialService).GetAttributes<WebServiceData>());
            Assert.Null(typeof (Part).GetAttribute<WebServiceData>());
        }

        [Fact]
        public void DistinctByKeepsTheFirstElementForEachKeyOnEveryEnumeration()
        {
            // "ac" shares the key 'a' with "ab", so it is dropped; Count enumerates again and
            // still sees 2.
            var distinct = new[] {"ab", "b", "ac"}.DistinctBy(s => s[0]);

            Assert.Equal(new[] {"ab", "b"}, distinct);
            Assert.Equal(2, distinct.Count());
        }
    }
}
