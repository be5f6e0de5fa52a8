using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Catalog.Services.Results;
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateGetVmiBinResult
{
    /// <summary>
    /// Written from its callers (the pipeline had no pipe, so every VMI bin answered empty): the bin's
    /// result, its product's DTO when the product is expanded, and the order numbers of the order that
    /// holds the bin's last order line, when the caller found that order.
    /// </summary>
    public sealed class CreateGetVmiBinResult : IPipe<CreateGetVmiBinResultParameter, CreateGetVmiBinResultResult>
    {
        private readonly Lazy<ICatalogPipeline> catalogPipeline;
        private readonly Lazy<IProductService> productService;

        public CreateGetVmiBinResult(Lazy<ICatalogPipeline> catalogPipeline, Lazy<IProductService> productService)
        {
            this.catalogPipeline = catalogPipeline;
            this.productService = productService;
        }

        public int Order => 100;

        public CreateGetVmiBinResultResult Execute(IUnitOfWork unitOfWork, CreateGetVmiBinResultParameter parameter, CreateGetVmiBinResultResult result)
        {
            result.GetVmiBinResult = new GetVmiBinResult { VmiBin = parameter.VmiBin };
            var lastOrderLineId = parameter.VmiBin?.LastOrderLineId;
            if (lastOrderLineId.HasValue && parameter.CustomerOrdersByOrderLines != null && parameter.CustomerOrdersByOrderLines.TryGetValue(lastOrderLineId.Value, out var customerOrder))
            {
                result.GetVmiBinResult.LastOrderErpOrderNumber = customerOrder.ErpOrderNumber;
                result.GetVmiBinResult.LastOrderWebOrderNumber = customerOrder.OrderNumber;
            }

            if (parameter.ExpandProduct && parameter.VmiBin?.Product != null)
            {
                // As the cross-sell step makes its products' DTOs: the product settings, then the DTOs' pipeline.
                var getProductSettingsResult = this.productService.Value.GetSettings(new GetSettingsParameter());
                var createProductDtosResult = getProductSettingsResult.ResultCode != ResultCode.Success ? null : this.catalogPipeline.Value.CreateProductDtos(new CreateProductDtosParameter
                {
                    Products = new List<Data.Entities.Product> { parameter.VmiBin.Product },
                    GetProductSettingsResult = getProductSettingsResult
                });
                var failed = (ResultBase)createProductDtosResult ?? getProductSettingsResult;
                if (failed.ResultCode != ResultCode.Success)
                {
                    result.ResultCode = failed.ResultCode;
                    result.SubCode = failed.SubCode;
                    result.Messages.Add(new ResultMessage { Message = failed.Message });
                    return result;
                }

                result.GetVmiBinResult.ProductDto = createProductDtosResult.ProductDtos.FirstOrDefault();
            }

            return result;
        }
    }
}
