/*
 * Wraps each loaded payment profile in its own GetAccountPaymentProfileResult and copies custom
 * properties onto it when requested. The resulting list is stored on the collection result.
 */
namespace Jalnotec.Account.Services.Handlers.GetAccountPaymentProfileCollectionHandler
{
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(CreateGetAccountPaymentProfileResults))]
    public sealed class CreateGetAccountPaymentProfileResults : HandlerBase<GetAccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionResult>
    {
        public override int Order => 1100;

        public override GetAccountPaymentProfileCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountPaymentProfileCollectionParameter parameter, GetAccountPaymentProfileCollectionResult result)
        {
            // Reads the UserPaymentProfiles list that ExecuteQuery (Order 1000) fills, keeping the
            // list's order, so this handler sits at 1100.
            result.GetAccountPaymentProfileResults = result.UserPaymentProfiles
                .Select(o =>
                {
                    // This result is the per-profile item, not the pipeline result parameter of
                    // Execute.
                    var result = new GetAccountPaymentProfileResult
                    {
                        UserPaymentProfile = o,
                    };

                    // Relies on ApplyExpands having requested CustomProperties under the same
                    // flag.
                    if (parameter.GetCustomProperties)
                    {
                        HandlerBase.CopyCustomPropertiesToResult(o, result, null);
                    }
                    
                    return result;
                }).ToList();

            IHandlerResult nextHandlerResult = this.NextHandler.Execute(unitOfWork, parameter, result);

            return nextHandlerResult as GetAccountPaymentProfileCollectionResult;
        }
    }
}
