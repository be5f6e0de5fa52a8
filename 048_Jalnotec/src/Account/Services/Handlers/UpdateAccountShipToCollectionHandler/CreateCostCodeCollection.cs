/*
 * Builds the list of the bill-to customer's active cost codes as DTOs, with each description
 * translated by the entity translation service, and stores the list on the result for later
 * handlers.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountShipToCollectionHandler
{
    using System.Linq;
    using Jalnotec.Account.Services.Dtos;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("CreateCostCodeCollection")]
    public sealed class CreateCostCodeCollection : HandlerBase<UpdateAccountShipToCollectionParameter, UpdateAccountShipToCollectionResult>
    {
        private readonly IEntityTranslationService entityTranslationService;

        public CreateCostCodeCollection(IEntityTranslationService entityTranslationService)
        {
            this.entityTranslationService = entityTranslationService;
        }

        public override int Order
        {
            get
            {
                return 900;
            }
        }

        public override UpdateAccountShipToCollectionResult Execute(IUnitOfWork unitOfWork, UpdateAccountShipToCollectionParameter parameter, UpdateAccountShipToCollectionResult result)
        {
            // Inactive codes are dropped, so every DTO carries IsActive true. ToList materializes
            // the list here, so the translation runs once rather than on each later enumeration.
            // An empty or all-inactive collection yields an empty list.
            result.CostCodeCollection = result.BillTo.CustomerCostCodes.Where(o => o.IsActive)
                .Select(costCode => new CustomerCostCodeDto
                {
                    CustomerCostCodeId = costCode.Id,
                    CostCode = costCode.CostCode,
                    Description = entityTranslationService.TranslateProperty(costCode, p => p.Description),
                    IsActive = true
                }).ToList();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
