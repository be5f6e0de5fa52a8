/*
 * Sets the cost-code label and option list when cost codes are shown, using the ShowCostCode flag
 * set by GetCartCreateResultHandler and the context bill-to. The label is the bill-to's own
 * description, or the translated "Cost Code" when that is blank. When codes are requested, the
 * list starts with a blank "Select" entry followed by each active code. ShowCostCode is then
 * turned off when no active codes exist.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetCartPopulateCostCodesHandler")]
    public class GetCartPopulateCostCodesHandler : HandlerBase<GetCartParameter, GetCartResult>
    {
        public GetCartPopulateCostCodesHandler(Lazy<ITranslationLocalizer> translationLocalizer)
        {
            this.TranslationLocalizer = translationLocalizer;
        }

        protected readonly Lazy<ITranslationLocalizer> TranslationLocalizer;

        public override int Order => 850;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            var billTo = SiteContext.Current.BillTo;
            if (!result.ShowCostCode || billTo == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.CostCodeLabel = !billTo.CostCodeDescription.IsBlank() ? billTo.CostCodeDescription : this.TranslationLocalizer.Value.TranslateLabel("Cost Code");

            if (!parameter.GetCostCodes)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The placeholder has an empty value, so choosing it sets no cost code.
            result.CostCodes.Add(new CostCodeDto(string.Empty, this.TranslationLocalizer.Value.TranslateLabel("Select")));
            billTo.CustomerCostCodes.Where(o => o.IsActive).ToList()
                .ForEach(c => result.CostCodes.Add(new CostCodeDto(c.CostCode, c.CostCode)));

            // The placeholder is always present, so one entry means there are no active codes and
            // the field is hidden. Two active codes give a count of 3, which keeps it shown.
            result.ShowCostCode = result.CostCodes.Count > 1;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
