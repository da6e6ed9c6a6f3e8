// Stand-in for the server that hosts web services built on this SDK: the request's filter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using powerGateServer.SDK;

namespace Host
{
    /// <summary>
    ///     The request's filter: one token for each condition, left to right.
    /// </summary>
    public class WhereClause<T> : IWhereClause<T>
    {
        private readonly Expression<Func<T, bool>> _filter;
        private readonly List<WhereToken<T>> _tokens;

        /// <param name="filter">The filter's lambda, or null where the request has none.</param>
        public WhereClause(Expression<Func<T, bool>> filter)
        {
            _filter = filter;
            _tokens = filter == null ? new List<WhereToken<T>>() : Tokens(filter.Body).ToList();
        }

        public Expression Base
        {
            get { return _filter; }
        }

        public bool IsSet()
        {
            return _filter != null;
        }

        public IEnumerable<T> Execute(IEnumerable<T> entities)
        {
            return IsSet() ? entities.Where(_filter.Compile()) : entities;
        }

        public IEnumerator<IWhereToken<T>> GetEnumerator()
        {
            return _tokens.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        ///     Splits a condition at && and ||; the last token of the left side takes the rule.
        /// </summary>
        private static IEnumerable<WhereToken<T>> Tokens(Expression condition)
        {
            if (condition.NodeType != ExpressionType.AndAlso && condition.NodeType != ExpressionType.OrElse)
                return new[] {new WhereToken<T>(condition)};

            var binary = (BinaryExpression) condition;
            var left = Tokens(binary.Left).ToList();
            left.Last().Rule = condition.NodeType == ExpressionType.AndAlso ? LogicalOperator.And : LogicalOperator.Or;
            return left.Concat(Tokens(binary.Right));
        }
    }
}
