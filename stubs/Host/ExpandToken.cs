// Stand-in for the server that hosts web services built on this SDK: one expanded navigation path.
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using powerGateServer.SDK;

namespace Host
{
    /// <summary>
    ///     One expanded navigation path, such as "Parts/Supplier": a member access for each segment.
    /// </summary>
    public class ExpandToken<T> : IExpandToken<T>
    {
        private readonly List<Expression> _members = new List<Expression>();

        public ExpandToken(string path)
        {
            PropertyNames = path;
            var type = typeof (T);
            foreach (var name in path.Split('/'))
            {
                var member = Expression.Property(Expression.Parameter(type, "entity"), name);
                _members.Add(member);
                var collection = new[] {member.Type}.Concat(member.Type.GetInterfaces())
                    .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof (IEnumerable<>));
                // The next segment is read on the element type of a collection.
                type = collection != null && member.Type != typeof (string) ? collection.GetGenericArguments()[0] : member.Type;
            }
        }

        public string PropertyNames { get; private set; }

        public IEnumerable<Expression> MemberExpressions
        {
            get { return _members; }
        }

        public Expression Base
        {
            get { return _members.Last(); }
        }
    }
}
