using System;
using System.Collections.Generic;
using System.Linq;

namespace powerGateServer.SDK.Helpers
{
    public static class TypeExtensions
    {
        public static TAttribute GetAttribute<TAttribute> (this Type type)
        {
            // Returns null when the attribute is absent, since TAttribute is a reference attribute
            // type here.
            return type.GetAttributes<TAttribute>().FirstOrDefault();
        }

        public static IEnumerable<TAttribute> GetAttributes<TAttribute> (this Type type)
        {
            // Passing true also includes attributes inherited from base classes.
            return type.GetCustomAttributes(typeof (TAttribute), true).Cast<TAttribute>();
        }
    }
}
