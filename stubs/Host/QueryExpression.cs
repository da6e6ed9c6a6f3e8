// Stand-in for the server that hosts web services built on this SDK: the request's query, as the host hands it in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using powerGateServer.SDK;

namespace Host
{
    /// <summary>
    ///     A request's query over the entities of type T, read from its LINQ form.
    /// </summary>
    public class QueryExpression<T> : IExpression<T>
    {
        private readonly WhereClause<T> _where;
        private readonly OrderByClause<T> _orderBy;
        private readonly ExpandClause<T> _expand;

        /// <param name="query">The request's query, such as q => q.Where(...).OrderBy(...).Skip(n).Take(n).</param>
        /// <param name="expandPaths">The navigation paths to expand, such as "Parts" or "Parts/Supplier".</param>
        public QueryExpression(Expression<Func<IQueryable<T>, IQueryable<T>>> query, params string[] expandPaths)
        {
            Base = query.Body;
            var calls = new List<MethodCallExpression>();
            for (var call = query.Body as MethodCallExpression; call != null; call = call.Arguments[0] as MethodCallExpression)
                calls.Insert(0, call);

            Expression filter = null;
            var orderTokens = new List<OrderByToken<T>>();
            foreach (var call in calls)
            {
                switch (call.Method.Name)
                {
                    case "Where":
                        filter = ExpressionReader.Strip(call.Arguments[1]);
                        break;
                    case "Skip":
                        SkipCount = (int) ExpressionReader.Evaluate(call.Arguments[1]);
                        break;
                    case "Take":
                        TopCount = (int) ExpressionReader.Evaluate(call.Arguments[1]);
                        break;
                    default:
                        orderTokens.Add(new OrderByToken<T>(call));
                        break;
                }
            }
            _where = new WhereClause<T>((Expression<Func<T, bool>>) filter);
            _orderBy = new OrderByClause<T>(orderTokens);
            _expand = new ExpandClause<T>(expandPaths);
        }

        public Expression Base { get; private set; }

        public int SkipCount { get; private set; }

        /// <summary>
        ///     The most entities to return; 0 sets no limit.
        /// </summary>
        public int TopCount { get; private set; }

        public IWhereClause<T> Where
        {
            get { return _where; }
        }

        public IOrderByClause<T> OrderBy
        {
            get { return _orderBy; }
        }

        public IExpandClause<T> Expand
        {
            get { return _expand; }
        }

        /// <summary>
        ///     Filters, orders, skips and takes the entities, then loads the expanded navigation properties.
        /// </summary>
        public IEnumerable Execute(IEnumerable<T> entities)
        {
            var result = _orderBy.Execute(_where.Execute(entities)).Skip(SkipCount);
            var list = (TopCount > 0 ? result.Take(TopCount) : result).ToList();
            _expand.Load(list);
            return list;
        }
    }
}
