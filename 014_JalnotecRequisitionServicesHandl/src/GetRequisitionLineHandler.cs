/*
 * Returns one requisition line. It passes both the requisition id and the requisition line id to
 * the security service and copies back the line the check returns. A failed check ends the chain
 * with the check's sub-code and message.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Requisition.Services.Handlers.Helpers;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;

namespace Jalnotec.Requisition.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetRequisitionLineHandler")]
    public class GetRequisitionLineHandler : HandlerBase<GetRequisitionLineParameter, GetRequisitionLineResult>
    {
        protected readonly ISecurityService SecurityService;

        public GetRequisitionLineHandler(ISecurityService securityService)
        {
            this.SecurityService = securityService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetRequisitionLineResult Execute(IUnitOfWork unitOfWork, GetRequisitionLineParameter parameter, GetRequisitionLineResult result)
        {
            var securityCheck = this.SecurityService.CheckSecurity(new CheckSecurityParameter(unitOfWork, parameter.RequisitionId, parameter.RequisitionLineId));
            if (securityCheck.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, securityCheck.SubCode, securityCheck.Message);
            }
            
            // No further lookup happens here: the line comes straight from the security check, so
            // whatever that check loads is exactly what the caller receives.
            result.RequisitionLine = securityCheck.RequisitionLine;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
