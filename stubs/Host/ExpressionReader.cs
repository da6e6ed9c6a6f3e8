// Stand-in for the server that hosts web services built on this SDK: reads parts of a request's LINQ query.
using System.Linq.Expressions;

namespace Host
{
    /// <summary>
    ///     Reads the parts of a request's LINQ query that the clauses and tokens take apart.
    /// </summary>
    internal static class ExpressionReader
    {
        /// <summary>
        ///     Removes the quotes and conversions around an expression.
        /// </summary>
        public static Expression Strip(Expression expression)
        {
            while (expression.NodeType == ExpressionType.Quote || expression.NodeType == ExpressionType.Convert)
                expression = ((UnaryExpression) expression).Operand;
            return expression;
        }

        /// <summary>
        ///     Gets the entity's member that an expression reads, or null where it reads none.
        /// </summary>
        public static MemberExpression Member(Expression expression)
        {
            var member = Strip(expression) as MemberExpression;
            return member != null && member.Expression is ParameterExpression ? member : null;
        }

        /// <summary>
        ///     Determines whether an expression reads a lambda's parameter, such as the entity.
        /// </summary>
        public static bool ReadsParameter(Expression expression)
        {
            var finder = new ParameterFinder();
            finder.Visit(expression);
            return finder.Found;
        }

        /// <summary>
        ///     Evaluates an expression that does not depend on the entity, such as a captured variable.
        /// </summary>
        public static object Evaluate(Expression expression)
        {
            return Expression.Lambda(expression).Compile().DynamicInvoke();
        }

        private class ParameterFinder : ExpressionVisitor
        {
            public bool Found;

            protected override Expression VisitParameter(ParameterExpression node)
            {
                Found = true;
                return node;
            }
        }
    }
}
