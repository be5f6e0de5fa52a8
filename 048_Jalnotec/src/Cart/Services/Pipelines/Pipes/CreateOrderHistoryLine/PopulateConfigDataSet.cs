/*
 * Rebuilds the product's configuration dataset from the options selected on the order line and
 * stores it on the history line as XML, at order 400. The product is loaded fresh by the line's
 * ProductId. The selected option ids come from the order line utilities.
 */
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistoryLine
{
    public sealed class PopulateConfigDataSet : IPipe<CreateOrderHistoryLineParameter, CreateOrderHistoryLineResult>
    {
        private readonly IOrderLineUtilities _orderLineUtilities;
        private readonly IProductUtilities _productUtilities;

        public PopulateConfigDataSet(
            IOrderLineUtilities orderLineUtilities,
            IProductUtilities productUtilities)
        {
            _orderLineUtilities = orderLineUtilities;
            _productUtilities = productUtilities;
        }

        public int Order => 400;

        public CreateOrderHistoryLineResult Execute(IUnitOfWork unitOfWork, CreateOrderHistoryLineParameter parameter, CreateOrderHistoryLineResult result)
        {
            var product = unitOfWork.GetRepository<Product>().Get(parameter.OrderLine.ProductId);
            var selectedOptionIds = _orderLineUtilities.GetSectionOptions(parameter.OrderLine);

            // UpdateConfigDataSet combines the product with the selected option ids; its result is
            // the only input to the XML below.
            var productConfigDataSet = _productUtilities.UpdateConfigDataSet(product, selectedOptionIds);

            // With a null dataset, ConfigDataSet keeps whatever the mapper set at 200.
            if (productConfigDataSet != null)
            {
                result.OrderHistoryLine.ConfigDataSet = XmlDatasetManager.ConvertDatasetToXml(productConfigDataSet);
            }

            return result;
        }
    }
}
