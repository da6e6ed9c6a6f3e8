using System.Collections.Generic;
using System.Linq;

namespace powerGateServer.SDK
{
    /// <summary>
    ///     Represents a web service implementation
    /// </summary>
    public abstract class WebService
    {
        /// <summary>
        /// The setter copies the given sequence into a new list so later AddMethod calls do not
        /// modify the caller's collection.
        /// </summary>
        private IList<IServiceMethod> _methods = new List<IServiceMethod>();

        /// <summary>
        ///     Gets all <see cref="IServiceMethod" />s that were manually attached to this service.
        /// </summary>
        public IEnumerable<IServiceMethod> Methods
        {
            get { return _methods; }
            // Only this assembly can replace the whole set of methods.
            internal set { _methods = value.ToList(); }
        }

        /// <summary>
        ///     Adds a method to the current web service.
        /// </summary>
        /// <param name="serviceMethod">The <see cref="IServiceMethod" /> to add to the current web service.</param>
        public void AddMethod(IServiceMethod serviceMethod)
        {
            // No duplicate check; GetMethod returns only the first method for an entity type.
            _methods.Add(serviceMethod);
        }

        /// <summary>
        ///     Retrieves a specific service method from the current web service instance.
        /// </summary>
        /// <typeparam name="T">Specifies the entity type of the service method.</typeparam>
        public ServiceMethod<T> GetMethod<T>()
        {
            // Returns null when no method matches, and throws InvalidCastException when the
            // matching method does not derive from ServiceMethod<T>.
            return (ServiceMethod<T>) Methods.FirstOrDefault(m => m.EntityType == typeof (T));
        }

        /// <summary>
        ///     Gets the <see cref="IWebServiceInfo" /> related to this service instance.
        /// </summary>
        public IWebServiceInfo Info { get; internal set; }

        /// <summary>
        ///     Gets the <see cref="IWebServiceManager" /> which created this service.
        /// </summary>
        public IWebServiceManager Manager { get; internal set; }
    }
}
