/*
 * Looks up a single requisition by reusing the requisition collection service with the same id and
 * line option. It then picks the entry whose cart line id matches and copies its cart-line result
 * and requisition lines into the result before passing it on.
 */
namespace Jalnotec.Requisition.Services.Handlers.GetRequisitionHandler
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Requisition.Services.Parameters;
    using Jalnotec.Requisition.Services.Results;

    [DependencyName(nameof(GetRequisition))]
    public sealed class GetRequisition : HandlerBase<GetRequisitionParameter, GetRequisitionResult>
    {
        private readonly IRequisitionService requisitionService;

        public GetRequisition(IRequisitionService requisitionService)
        {
            this.requisitionService = requisitionService;
        }

        public override int Order => 500;

        public override GetRequisitionResult Execute(IUnitOfWork unitOfWork, GetRequisitionParameter parameter, GetRequisitionResult result)
        {
            var requisitionsResult = this.requisitionService.GetRequisitionCollection(new GetRequisitionCollectionParameter
            {
                RequisitionId = parameter.RequisitionId,
                GetRequisitionLines = parameter.GetRequisitionLines,
            });

            if (requisitionsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, requisitionsResult.SubCode, requisitionsResult.Message);
            }

            // If no entry matches, for example because the line was filtered out as invisible or
            // discontinued, Requisition becomes null and the existing RequisitionLineCollection is
            // kept. The chain then continues instead of returning an error.
            var requisitionResult = requisitionsResult.GetRequisitionResults.FirstOrDefault(o => o.Requisition.CartLine.Id == parameter.RequisitionId);

            result.Requisition = requisitionResult?.Requisition;
            result.RequisitionLineCollection = requisitionResult?.RequisitionLineCollection ?? result.RequisitionLineCollection;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
