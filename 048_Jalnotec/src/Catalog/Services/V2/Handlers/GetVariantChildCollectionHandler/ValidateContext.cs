/*
 * Checks a variant-child-collection request before any ids are queried. It stops the chain with an
 * error result when product settings cannot be loaded, when the user may not see products, when
 * attribute filters are asked for without expanding attributes, or when both ProductId and
 * ProductIds are given. When every check passes, it stores the settings result on the result,
 * where ProcessVariantChildData later uses it to fill each DTO's context data, and calls the next
 * handler.
 */
using System;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetVariantChildCollectionHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetVariantChildCollectionParameter, GetVariantChildCollectionResult>
    {
        private readonly Catalog.Services.IProductService productService;

        public ValidateContext(Catalog.Services.IProductService productService)
        {
            this.productService = productService;
        }

        public override int Order => 600;

        public override GetVariantChildCollectionResult Execute(IUnitOfWork unitOfWork, GetVariantChildCollectionParameter parameter, GetVariantChildCollectionResult result)
        {
            var getProductSettingsResult = this.productService.GetSettings(new GetSettingsParameter());
            // The settings call's own SubCode and Message are passed through, so the caller sees
            // why it failed.
            if (getProductSettingsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getProductSettingsResult.SubCode, getProductSettingsResult.Message);
            }

            if (!getProductSettingsResult.CanSeeProducts)
            {
                // A user who cannot see products gets AccessForbidden before any product is
                // queried.
                return this.CreateErrorServiceResult(result, SubCode.AccessForbidden, MessageProvider.Current.Forbidden);
            }

            // Each of these filters works on attributes, so asking for any of them without
            // GetAttributes is a validation error.
            if (parameter.GetProductDataParameter.FilterForIsFilterAttributes || parameter.GetProductDataParameter.FilterForIsComparableAttributes || parameter.GetProductDataParameter.FilterForIncludeOnProductAttributes)
            {
                if (!parameter.GetProductDataParameter.GetAttributes)
                {
                    return this.CreateErrorServiceResult(result, SubCode.ValidationError, "IncludeAttributes requires expanding attributes");
                }
            }
            
            // Only setting both is rejected. If neither is set, GetVariantChildIds searches by the
            // single ProductId, which may be Guid.Empty.
            if (!parameter.ProductIds.IsNullOrEmpty() && parameter.ProductId != Guid.Empty)
            {
                return this.CreateErrorServiceResult(result, SubCode.ValidationError, "You cannot specify both ProductId and ProductIds");
            }
            
            // The settings are stored only after every check has passed, so error results never
            // carry them.
            result.GetProductSettingsResult = getProductSettingsResult;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
