using System.Collections.Generic;
using System.Reflection;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Specifies a base class which can be executed to perform required ordering formats.
    /// </summary>
    public interface IOrderByToken<T> : IExpressionSdkBase
    {
        /// <summary>
        ///     Gets the method used to order the current entities.
        /// </summary>
        OrderingMethod Method { get; }

        /// <summary>
        ///     Gets the property used for ordering data.
        /// </summary>
        PropertyInfo Property { get; }

        /// <summary>
        ///     Gets the correspoding property name.
        /// </summary>
        string PropertyName { get; }

        /// <summary>
        /// Applies this token's ordering; ThenBy methods refine an ordering already applied by an
        /// earlier token.
        /// </summary>
        IEnumerable<T> Execute(IEnumerable<T> entities);
    }
}
