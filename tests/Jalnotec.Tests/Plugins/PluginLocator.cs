namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CommonServiceLocator;

    /// <summary>
    /// Stands for the container that the start builds: the instances a test registers, by type and key.
    /// </summary>
    public class PluginLocator : ServiceLocatorImplBase
    {
        private static readonly object Gate = new object();

        [ThreadStatic]
        private static PluginLocator active;

        public readonly Dictionary<(Type, string), object> Registrations = new Dictionary<(Type, string), object>();

        public PluginLocator Add<T>(T instance, string key = null)
        {
            this.Registrations[(typeof(T), key)] = instance;
            return this;
        }

        /// <summary>
        /// Makes this the service locator on this thread while the action runs; other threads (the
        /// tests running beside it) keep the locator that was set before.
        /// </summary>
        public T Run<T>(Func<T> action)
        {
            lock (Gate)
            {
                var previous = ServiceLocator.IsLocationProviderSet ? ServiceLocator.Current : null;
                active = this;
                ServiceLocator.SetLocatorProvider(() => active ?? previous);
                try
                {
                    return action();
                }
                finally
                {
                    active = null;
                }
            }
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            if (this.Registrations.TryGetValue((serviceType, key), out var instance))
            {
                return instance;
            }

            throw new KeyNotFoundException(serviceType.Name + " " + key);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return this.Registrations.Where(o => o.Key.Item1 == serviceType).Select(o => o.Value);
        }
    }
}
