/*
 * Checks, before an RMA is added, that the site context has both a user profile and a bill-to
 * customer, and ends the chain with a not-found error naming whichever is missing. Its Order of
 * 500 is below the 600 of ValidateRma, which reads the bill-to's customer number without a null
 * check of its own.
 */
namespace Jalnotec.Order.Services.Handlers.AddRmaHandler
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName(nameof(ValidateContext))]
    public sealed class ValidateContext : HandlerBase<AddRmaParameter, AddRmaResult>
    {
        public override int Order
        {
            get { return 500; }
        }

        public override AddRmaResult Execute(IUnitOfWork unitOfWork, AddRmaParameter parameter, AddRmaResult result)
        {
            // The user is checked first, so when both are missing only the "User" error is
            // returned.
            if (SiteContext.Current.UserProfileDto == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "User"));
            }

            if (SiteContext.Current.BillTo == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "BillTo"));
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
