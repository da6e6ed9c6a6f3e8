// Stand-in for the server that hosts web services built on this SDK: one ordering call of the request.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using powerGateServer.SDK;

namespace Host
{
    /// <summary>
    ///     One ordering call of the request, such as OrderBy(m => m.Number).
    /// </summary>
    public class OrderByToken<T> : IOrderByToken<T>
    {
        private readonly Func<T, object> _key;

        public OrderByToken(MethodCallExpression call)
        {
            Base = call;
            Method = (OrderingMethod) Enum.Parse(typeof (OrderingMethod), call.Method.Name);
            var key = (LambdaExpression) ExpressionReader.Strip(call.Arguments[1]);
            var member = ExpressionReader.Member(key.Body);
            Property = member.Member as PropertyInfo;
            PropertyName = member.Member.Name;
            _key = Expression.Lambda<Func<T, object>>(Expression.Convert(key.Body, typeof (object)), key.Parameters).Compile();
        }

        public Expression Base { get; private set; }

        public OrderingMethod Method { get; private set; }

        public PropertyInfo Property { get; private set; }

        public string PropertyName { get; private set; }

        public IEnumerable<T> Execute(IEnumerable<T> entities)
        {
            switch (Method)
            {
                case OrderingMethod.OrderBy:
                    return entities.OrderBy(_key);
                case OrderingMethod.OrderByDescending:
                    return entities.OrderByDescending(_key);
                case OrderingMethod.ThenBy:
                    return ((IOrderedEnumerable<T>) entities).ThenBy(_key);
                default:
                    return ((IOrderedEnumerable<T>) entities).ThenByDescending(_key);
            }
        }
    }
}
