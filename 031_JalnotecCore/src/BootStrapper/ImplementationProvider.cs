namespace Jalnotec.Core.BootStrapper
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Reports which implementation types the container holds for a given service type.
    /// </summary>
    internal class ImplementationProvider : IImplementationProvider, ISingletonLifetime, IDependency
    {
        private IIocContainer container;

        public ImplementationProvider(IIocContainer iocContainer)
        {
            this.container = iocContainer;
        }

        /// <summary>
        /// Returns a list of types that have been registered with the Dependency Injection container as the implementation for the given interface type
        /// </summary>
        /// <param name="interfaceType">the interface or super class type</param>
        /// <returns>the list of registered types</returns>
        public ICollection<Type> GetImplementations(Type interfaceType)
        {
            // Matches the exact registered service type only; registrations under base or derived
            // types are not included, and a new list is returned each call.
            return this.container.GetRegistrations().Where(o => o.FromType == interfaceType).Select(o => o.ToType).ToList();
        }
    }
}
