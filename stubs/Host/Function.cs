// Stand-in for the server that hosts web services built on this SDK: a function called in the request's filter.
using System.Linq.Expressions;
using powerGateServer.SDK;

namespace Host
{
    /// <summary>
    ///     A function called in a condition, named after its method.
    /// </summary>
    public class Function : IFunction
    {
        public Function(MethodCallExpression call)
        {
            Base = call;
            Name = call.Method.Name;
        }

        public Expression Base { get; private set; }

        public string Name { get; private set; }
    }
}
