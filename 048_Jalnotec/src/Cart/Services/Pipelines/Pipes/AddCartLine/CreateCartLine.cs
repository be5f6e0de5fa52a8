/*
 * Builds a new order line when no earlier pipe supplied one. It sets the product, unit of measure,
 * notes and cost code and copies the custom properties. It then inserts the line through the
 * OrderLine repository and stores it in result.CartLine. AddCartLine later attaches it to the cart
 * and numbers it.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.AddCartLine
{
    using System.Linq;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;

    public sealed class CreateCartLine : IPipe<AddCartLineParameter, AddCartLineResult>
    {
        private IOrderLineUtilities orderLineUtilities;
        private BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings;

        public CreateCartLine(IOrderLineUtilities orderLineUtilities, BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings)
        {
            this.orderLineUtilities = orderLineUtilities;
            this.budgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
        }

        public int Order
        {
            get { return 200; }
        }

        public AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            // A line passed in or found by GetCartLine is reused, so nothing is created.
            if (result.CartLine != null)
            {
                return result;
            }

            var repository = unitOfWork.GetRepository<OrderLine>();
            var cartLine = repository.Create();
            this.orderLineUtilities.SetProduct(cartLine, parameter.Product);
            // The unit is copied as given, even when blank; GetCartLine's fallback to the
            // product's unit is computed locally there and not applied here.
            cartLine.UnitOfMeasure = parameter.UnitOfMeasure;
            cartLine.Notes = parameter.Notes;
            // When cost code editing is allowed, the caller's code is used as is. Otherwise the
            // line takes the first active customer cost code, or empty when the cart, customer,
            // list or active entry is missing.
            cartLine.CostCode = this.budgetsAndOrderApprovalSettings.AllowCostCodeEdit
                ? parameter.CostCode
                : parameter.Cart?.Customer?.CustomerCostCodes?.FirstOrDefault(o => o.IsActive)?.CostCode ?? string.Empty;

            if (parameter.CustomProperties != null && parameter.CustomProperties.Any())
            {
                foreach (var customProperty in parameter.CustomProperties)
                {
                    // A property named Configuration, in any letter case, goes to ConfigDataSet
                    // instead of the property bag.
                    if (customProperty.Name.EqualsIgnoreCase("Configuration"))
                    {
                        cartLine.ConfigDataSet = customProperty.Value;
                    }
                    else
                    {
                        cartLine.SetProperty(customProperty.Name, customProperty.Value);
                    }
                }
            }

            repository.Insert(cartLine);
            result.CartLine = cartLine;

            return result;
        }
    }
}
