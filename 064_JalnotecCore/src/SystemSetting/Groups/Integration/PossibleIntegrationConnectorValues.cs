/*
 * Narrows the list of implementation types that PossibleValuesForInterface builds for an
 * interface. It takes the base class's implementations and passes them through
 * IIntegrationConnectorService, which filters them by integration connector. The constructor
 * arguments, including the optional excluded names, go straight to the base.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Integration
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Plugins.Integration;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

    public class PossibleIntegrationConnectorValues : PossibleValuesForInterface
    {
        public PossibleIntegrationConnectorValues(Type interfaceType, string[] excludeNames = null)
            : base(interfaceType, excludeNames)
        {
        }

        /// <summary>
        /// The filter service is resolved from the static DependencyLocator on every call, after
        /// the base list has been built.
        /// </summary>
        protected override ICollection<Type> GetInterfaceImplementations()
        {
            var implementations = base.GetInterfaceImplementations();
            implementations = DependencyLocator.Current.GetInstance<IIntegrationConnectorService>().GetInterfaceImplementationsFilteredByIntegrationConnector(implementations);

            return implementations;
        }
    }
}
