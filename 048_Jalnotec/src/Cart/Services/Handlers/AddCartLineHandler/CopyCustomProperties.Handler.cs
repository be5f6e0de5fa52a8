/*
 * Builds the custom properties for a new cart line and stores them on the result, for AddCartLine
 * to pass to the cart pipeline. The caller may not supply a property named "Configuration" in any
 * letter case. The other caller properties are copied through a temporary order line. When the
 * line selects configuration section options, the product's configuration data set is updated from
 * them and stored as XML under "Configuration".
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.AddCartLineHandler
{
    [DependencyName("CopyCustomProperties")]
    public sealed class CopyCustomProperties : HandlerBase<AddCartLineParameter, AddCartLineResult>
    {
        #region Dependencies

        private Lazy<IProductUtilities> productUtilities;

        #endregion

        public CopyCustomProperties(Lazy<IProductUtilities> productUtilities)
        {
            this.productUtilities = productUtilities;
        }

        public override int Order => 700;
        
        public override AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            // "Configuration" is reserved for the value built below from the section options.
            if (parameter.Properties.Any(o => o.Key.EqualsIgnoreCase("Configuration")))
            {
                return this.CreateErrorServiceResult(result, SubCode.CartInvalidProperty, string.Format(Core.Providers.MessageProvider.Current.Cart_InvalidPropertyName, "Configuration"));
            }

            var orderLine = new OrderLine();
            // The OrderLine is only a scratch target; copying onto it and reading back
            // CustomProperties turns the parameter's properties into a list, with "Configuration"
            // excluded.
            HandlerBase.CopyCustomPropertiesToEntity(parameter, orderLine, ["Configuration"]);
            result.CustomProperties = orderLine.CustomProperties.ToList();

            // A line with no section options has no configuration to add.
            if (!parameter.CartLineDto.SectionOptionIds.Any())
                return this.NextHandler.Execute(unitOfWork, parameter, result);

            // Reuses the entity from the parameter when AddCartLines set it, and otherwise loads
            // and keeps it there for AddCartLine.
            var product = parameter.Product ?? (parameter.Product = unitOfWork.GetRepository<Product>().Get(result.ProductDto.Id));

            var productConfigDataSet = this.productUtilities.Value.UpdateConfigDataSet(product, parameter.CartLineDto.SectionOptionIds);

            // A null data set adds no "Configuration" property.
            if (productConfigDataSet != null)
                result.CustomProperties.Add(
                    new CustomProperty
                    {
                        Name = "Configuration",
                        Value = XmlDatasetManager.ConvertDatasetToXml(productConfigDataSet)
                    });

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
