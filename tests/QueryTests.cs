/*
 * Checks that a service method answers an untyped query through its typed code, applying the
 * filter, order and paging. It also checks that the query's Where terms record each comparison
 * with its property, operator, value and joining rule.
 */
using System.Linq;
using Host;
using powerGateServer.SDK;
using Xunit;

namespace Tests
{
    public class QueryTests
    {
        [Fact]
        public void TheServiceMethodAnswersTheRequestsQuery()
        {
            var materials = new Materials();
            foreach (var number in new[] {1, 2, 3, 4, 5})
                materials.Items.Add(new Material {Number = number.ToString(), Title = number == 3 ? "Nut" : "Bolt", Weight = number});
            var lightest = 1;
            // Titles starting with Bo and weights above 1 leave 2, 4 and 5. Descending weight
            // gives 5, 4, 2, and skipping one then taking two leaves 4 and 2.
            var query = new QueryExpression<Material>(
                q => q.Where(m => m.Title.StartsWith("Bo") && m.Weight > lightest).OrderByDescending(m => m.Weight).Skip(1).Take(2), "Parts");

            var rows = ((IServiceMethod) materials).Query(query).Cast<Material>().ToList();

            Assert.Equal(new[] {"4", "2"}, rows.Select(m => m.Number));
            Assert.Equal(new[] {"4-1", "2-1"}, rows.Select(m => m.Parts.Single().Name));
            // The captured local lightest is expected here as its value 1.
            Assert.Equal(new object[] {"Title", OperatorType.StartsWith, "Bo", LogicalOperator.And, "Weight", OperatorType.GreatherThan, 1, null},
                query.Where.SelectMany(t => new[] {t.PropertyName, t.Operator, t.Value, t.Rule}));
        }
    }
}
