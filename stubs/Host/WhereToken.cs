// Stand-in for the server that hosts web services built on this SDK: one condition of the request's filter.
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using powerGateServer.SDK;

namespace Host
{
    /// <summary>
    ///     One condition of the request's filter: a property, an operator and a value.
    /// </summary>
    public class WhereToken<T> : IWhereToken<T>
    {
        /// <summary>
        ///     The operators of the string functions, plain and under a negation.
        /// </summary>
        private static readonly Dictionary<string, OperatorType[]> Functions = new Dictionary<string, OperatorType[]>
        {
            {"Contains", new[] {OperatorType.Contains, OperatorType.DoesNotContain}},
            {"StartsWith", new[] {OperatorType.StartsWith, OperatorType.DoesNotStartWith}},
            {"EndsWith", new[] {OperatorType.EndsWith, OperatorType.DoesNotEndsWith}},
            {"IsNullOrEmpty", new[] {OperatorType.Empty, OperatorType.NotEmpty}}
        };

        /// <summary>
        ///     The operators of the comparisons, with the property on the left and on the right.
        /// </summary>
        private static readonly Dictionary<ExpressionType, OperatorType[]> Comparisons = new Dictionary<ExpressionType, OperatorType[]>
        {
            {ExpressionType.Equal, new[] {OperatorType.Equals, OperatorType.Equals}},
            {ExpressionType.NotEqual, new[] {OperatorType.NotEquals, OperatorType.NotEquals}},
            {ExpressionType.GreaterThan, new[] {OperatorType.GreatherThan, OperatorType.LessThan}},
            {ExpressionType.GreaterThanOrEqual, new[] {OperatorType.GreatherThanOrEquals, OperatorType.LessThanOrEquals}},
            {ExpressionType.LessThan, new[] {OperatorType.LessThan, OperatorType.GreatherThan}},
            {ExpressionType.LessThanOrEqual, new[] {OperatorType.LessThanOrEquals, OperatorType.GreatherThanOrEquals}}
        };

        public WhereToken(Expression condition)
        {
            Base = condition;
            var negated = condition.NodeType == ExpressionType.Not;
            var call = (negated ? ((UnaryExpression) condition).Operand : condition) as MethodCallExpression;
            OperatorType[] operators;
            if (call != null && call.Method.DeclaringType == typeof (string) && Functions.TryGetValue(call.Method.Name, out operators))
            {
                var arguments = (call.Object == null ? call.Arguments : new[] {call.Object}.Concat(call.Arguments)).ToList();
                if (Read(arguments[0], arguments.Skip(1).FirstOrDefault(), operators[negated ? 1 : 0]))
                    Function = new Function(call);
            }
            else if (condition is BinaryExpression && Comparisons.TryGetValue(condition.NodeType, out operators))
            {
                var binary = (BinaryExpression) condition;
                if (!Read(binary.Left, binary.Right, operators[0]))
                    Read(binary.Right, binary.Left, operators[1]);
            }
        }

        public Expression Base { get; private set; }

        public IFunction Function { get; private set; }

        public MemberInfo Property { get; private set; }

        public string PropertyName { get; private set; }

        public object Value { get; private set; }

        public OperatorType? Operator { get; private set; }

        public LogicalOperator? Rule { get; set; }

        /// <summary>
        ///     Takes the condition's parts where the first reads an entity's property.
        /// </summary>
        private bool Read(Expression property, Expression value, OperatorType @operator)
        {
            var member = ExpressionReader.Member(property);
            if (member == null || value != null && ExpressionReader.ReadsParameter(value))
                return false;
            Property = member.Member;
            PropertyName = member.Member.Name;
            Value = value == null ? null : ExpressionReader.Evaluate(value);
            Operator = @operator;
            return true;
        }
    }
}
