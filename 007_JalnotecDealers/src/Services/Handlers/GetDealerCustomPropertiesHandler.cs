/*
 * Copies custom properties of the dealer already on the result onto the result, then continues the
 * chain. result.Dealer must be set beforehand, as GetDealerHandler does before calling its next
 * handler; this handler's Order is 999999 against that handler's 500.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Dealers.Services.Parameters;
using Jalnotec.Dealers.Services.Results;

namespace Jalnotec.Dealers.Services.Handlers
{
    [DependencyName("GetDealerCustomPropertiesHandler")]
    public class GetDealerCustomPropertiesHandler : HandlerBase<GetDealerParameter, GetDealerResult>
    {
        public override int Order => 999999;

        public override GetDealerResult Execute(IUnitOfWork unitOfWork, GetDealerParameter parameter, GetDealerResult result)
        {
            CopyCustomPropertiesToResult(typeof(Dealer), result.Dealer.Properties, result);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
