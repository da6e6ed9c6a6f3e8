/*
 * Reads each property named in an object's DataServiceKey attribute and maps the property name to
 * its value as a string.
 */
using System;
using System.Collections.Generic;
using System.Data.Services.Common;
using System.Linq;
using System.Reflection;

namespace powerGateServer.SDK.Helpers
{
    public static class ObjectExtensions
    {
        public static Dictionary<string, string> GetDataServiceKeys(this object @object)
        {
            Type type = @object.GetType();

            var attribute = type.GetAttribute<DataServiceKeyAttribute>();
            // Appending "" turns a null value into an empty string and 42 into "42".
            return attribute.KeyNames.Select(type.GetProperty).ToDictionary(p => p.Name, p => p.GetValue(@object, null) + "");
        }
    }
}
