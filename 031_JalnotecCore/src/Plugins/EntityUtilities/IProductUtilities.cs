/*
 * Declares product checks for being active, discontinued, visible, quote-required or
 * shipping-restricted for a state, plus its configuration as a DataSet and its shipping weight.
 */
using System.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface IProductUtilities : IDependency
    {
        bool IsActive(Product product);

        bool IsDiscontinued(Product product);

        bool IsVisible(Product product);

        bool IsQuoteRequired(Product product);

        bool HasShippingRestriction(Product product, State stateForShipping);

        DataSet GetConfigDataSet(Product product);

        /// <summary>
        /// unitOfMeasure may be omitted, in which case null is passed.
        /// </summary>
        decimal GetShippingWeight(Product product, string unitOfMeasure = null);
    }
}
