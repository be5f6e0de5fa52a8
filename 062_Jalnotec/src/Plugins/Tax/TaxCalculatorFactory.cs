/*
 * Returns the tax calculator registered under a given name, such as "Avalara" or "DualRate",
 * through a named lookup on the dependency locator; the factory itself has singleton lifetime.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Tax;

namespace Jalnotec.Plugins.Tax
{
    public class TaxCalculatorFactory : ITaxCalculatorFactory, ISingletonLifetime
    {
        protected readonly IDependencyLocator DependencyLocator;
        
        public TaxCalculatorFactory(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        public ITaxCalculator GetTaxCalculator(string name)
        {
            return this.DependencyLocator.GetInstance<ITaxCalculator>(name);
        }
    }
}
