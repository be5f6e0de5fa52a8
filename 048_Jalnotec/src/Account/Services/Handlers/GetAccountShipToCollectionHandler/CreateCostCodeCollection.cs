/*
 * Fills the result's cost code list from the active cost codes of the bill-to stored on the
 * result, then passes control to the next handler. Its Order of 900 is the highest among the
 * GetAccountShipToCollection handlers shown, above ValidateContext (500), which sets BillTo.
 */
using System.Linq;
using Jalnotec.Account.Services.Dtos;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Handlers.GetAccountShipToCollectionHandler
{
    [DependencyName("CreateCostCodeCollection")]
    public sealed class CreateCostCodeCollection : HandlerBase<GetAccountShipToCollectionParameter, GetAccountShipToCollectionResult>
    {
        private IEntityTranslationService entityTranslationService;

        public CreateCostCodeCollection(IEntityTranslationService entityTranslationService)
        {
            this.entityTranslationService = entityTranslationService;
        }

        public override int Order => 900;

        public override GetAccountShipToCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountShipToCollectionParameter parameter, GetAccountShipToCollectionResult result)
        {
            // Only active codes are kept, so a bill-to with no active codes yields an empty list
            // rather than null. IsActive is set to true because the filter guarantees it.
            // Description comes from the entity translation service, not directly from the stored
            // column.
            result.CostCodeCollection = result.BillTo.CustomerCostCodes.Where(o => o.IsActive)
                .Select(costCode => new CustomerCostCodeDto
                {
                    CustomerCostCodeId = costCode.Id,
                    CostCode = costCode.CostCode,
                    Description = this.entityTranslationService.TranslateProperty<CustomerCostCode>(costCode, p => p.Description),
                    IsActive = true
                }).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
