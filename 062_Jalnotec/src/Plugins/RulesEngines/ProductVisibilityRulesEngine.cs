/*
 * Decides whether a product is visible for the objects in a context. Null entries are dropped, and
 * an empty context means visible. After that, a customer exception hides the product and a
 * customer addition shows it. A product with no rule clauses is shown only when it has no customer
 * additions at all; otherwise the injected rules engine decides using the full context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.RulesEngine;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Plugins.RulesEngines
{
    using Jalnotec.Data.Entities;
    /// <summary>Customer visibility overrides everything.  If there is a restriction it will override everything else.</summary>
    public class ProductVisibilityRulesEngine
        : IProductVisibilityRulesEngine, IDependency
    {
        #region Constructors

        public ProductVisibilityRulesEngine(
            IUnitOfWorkFactory unitOfWorkFactory,
            IRulesEngine rulesEngine
        )
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.RulesEngine = rulesEngine;
        }

        #endregion


        #region Properties

        /// <summary>Gets the unit of work.</summary>
        /// <value>The unit of work.</value>
        protected readonly IUnitOfWork UnitOfWork;

        /// <summary>Gets the rules engine.</summary>
        /// <value>The rules engine.</value>
        protected readonly IRulesEngine RulesEngine;

        #endregion


        #region Public Methods

        /// <summary>Executes the specified object to validate.</summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>True or false based on the rules execution.</returns>
        public virtual bool Execute(IBusinessObject objectToValidate, List<object> context)
        {
            var productRepository = this.UnitOfWork.GetRepository<Product>();

            context = context.Where(o => o != null).ToList();
            if (!context.Any())
            {
                return true;
            }

            // Customers are picked by the entity type of each context object. Exceptions are
            // tested before additions, so a customer listed in both hides the product.
            var customerIds = context.Where(o => o.GetType().GetEntityType() == typeof(Customer)).Select(o => ((Customer) o).Id);
            if (customerIds.Any())
            {
                var isCustomerException = productRepository.GetTableAsNoTracking()
                    .Any(o => o.Id == objectToValidate.Id && o.CustomerVisibilityExceptions.Any(c => customerIds.Contains(c.Id)));
                if (isCustomerException)
                {
                    return false;
                }
            }

            if (customerIds.Any())
            {
                var isCustomerAddition = productRepository.GetTableAsNoTracking()
                    .Any(o => o.Id == objectToValidate.Id && o.CustomerVisibilityAdditions.Any(c => customerIds.Contains(c.Id)));
                if (isCustomerAddition)
                {
                    return true;
                }
            }

            // RuleManager is read by reflection, so any business object exposing that property can
            // be handled.
            var property = objectToValidate.GetType().GetProperty("RuleManager");
            var regulations = property.GetValue(objectToValidate) as RuleManager;
            if (regulations == null || regulations.RuleClauses.Count == 0)
            {
                // With no clauses, a product that lists additions is hidden from every other
                // context, since the listed customers were already let through above. A product
                // with no additions is visible.
                return !productRepository.GetTableAsNoTracking().Any(o => o.Id == objectToValidate.Id && o.CustomerVisibilityAdditions.Any());
            }

            // Visible if the rules pass for the full context.
            return this.RulesEngine.Execute(objectToValidate, context);
        }

        #endregion
    }
}
