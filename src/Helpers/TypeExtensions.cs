using System;
using System.Collections.Generic;
using System.Linq;

namespace powerGateServer.SDK.Helpers
{
    public static class TypeExtensions
    {
        public static TSource GetAttribute<TSource> (this Type type)
        {
            // Returns null when the attribute is absent, since TSource is a reference attribute
            // type here.
            return type.GetAttributes<TSource>().FirstOrDefault();
        }

        public static IEnumerable<TSource> GetAttributes<TSource> (this Type type)
        {
            // Passing true also includes attributes inherited from base classes.
            return type.GetCustomAttributes(typeof (TSource), true).Cast<TSource>();
        }
    }
}
