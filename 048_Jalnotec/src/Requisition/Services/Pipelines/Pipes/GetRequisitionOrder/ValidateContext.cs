/*
 * Gate at Order 100 for the requisition pipeline. It fails with RequisitionDisabled when the
 * requisitions setting is off. Otherwise it lets through only users in the "Administrator" or
 * "Buyer3" role, and every other user gets Forbidden.
 */
namespace Jalnotec.Requisition.Services.Pipelines.Pipes.GetRequisitionOrder
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Requisition.Services.Pipelines.Parameters;
    using Jalnotec.Requisition.Services.Pipelines.Results;

    public sealed class ValidateContext : IPipe<GetRequisitionOrderParameter, GetRequisitionOrderResult>
    {
        private readonly RequisitionsSettings requisitionsSettings;

        public ValidateContext(RequisitionsSettings requisitionsSettings)
        {
            this.requisitionsSettings = requisitionsSettings;
        }

        public int Order
        {
            get
            {
                return 100;
            }
        }

        public GetRequisitionOrderResult Execute(IUnitOfWork unitOfWork, GetRequisitionOrderParameter parameter, GetRequisitionOrderResult result)
        {
            // The setting is checked before roles, so with requisitions disabled even
            // administrators get RequisitionDisabled.
            if (!this.requisitionsSettings.Enabled)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.RequisitionDisabled, string.Format(MessageProvider.Current.Not_Enabled, "Requisitions"));
            }

            if (SiteContext.Current.IsUserInRole("Administrator") || SiteContext.Current.IsUserInRole("Buyer3"))
            {
                return result;
            }
            else
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }
        }
    }
}
