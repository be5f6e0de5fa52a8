/*
 * Collects every registered handler of a type, sorts them by Order, links each to the next through
 * RegisterNext, and returns the first one, so callers get the head of a chain.
 */
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Services.Handlers
{
    public class HandlerFactory : IHandlerFactory, ISingletonLifetime, IDependency
    {
        private readonly IDependencyLocator dependencyLocator;

        public HandlerFactory(IDependencyLocator dependencyLocator)
        {
            this.dependencyLocator = dependencyLocator;
        }

        public T GetHandler<T>() where T : class, IHandler
        {
            // Ascending Order sets each handler's place in the chain: handlers with Order 2, 1, 3
            // are linked 1 → 2 → 3.
            var handlers = dependencyLocator.GetAllInstances<T>().OrderBy(h => h.Order).ToList();
            T previous = null;
            foreach (var handler in handlers)
            {
                if (previous == null)
                {
                    previous = handler;
                    continue;
                }

                // Each handler after the first is registered on the one before it, so only the
                // head is returned.
                previous.RegisterNext(handler);
                previous = handler;
            }

            // The head is the handler with the lowest Order; First throws
            // InvalidOperationException when no handler of that type is registered.
            return handlers.First();
        }

        /// <summary>
        /// The named lookup returns the single instance the locator resolves and links no chain.
        /// </summary>
        public T GetHandler<T>(string name) where T : class, IHandler
        {
            return dependencyLocator.GetInstance<T>(name);
        }
    }
}
