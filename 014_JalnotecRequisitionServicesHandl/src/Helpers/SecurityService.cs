/*
 * Decides whether the current user may work with requisitions and loads the requisition entities a
 * request names. A caller builds a CheckSecurityParameter with a unit of work and optional
 * requisition and requisition-line ids, and SecurityService.CheckSecurity returns a
 * CheckSecurityResult that holds either an error sub code with a message or the loaded entities.
 * The checks run in a fixed order: the feature setting, the user's role, the requisition belonging
 * to the current bill-to and ship-to requisition order, and the line belonging to that
 * requisition. The first check that fails returns at once, so later entities stay unset.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using System.Linq;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.Requisition.Services.Handlers.Helpers
{
    /// <summary>
    /// Both ids are optional, and each one supplied adds an ownership check inside CheckSecurity.
    /// </summary>
    public class CheckSecurityParameter : ParameterBase
    {
        public CheckSecurityParameter(Core.Interfaces.Data.IUnitOfWork unitOfWork, System.Guid? requisitionId = null, System.Guid? requisitionLineId = null)
        {
            this.UnitOfWork = unitOfWork;
            this.RequisitionId = requisitionId;
            this.RequisitionLineId = requisitionLineId;
        }

        public Core.Interfaces.Data.IUnitOfWork UnitOfWork { get; set; }

        public System.Guid? RequisitionId { get; set; }

        public System.Guid? RequisitionLineId { get; set; }
    }

    /// <summary>
    /// Holds the entities loaded during the check so callers can use them without querying again;
    /// only the ones loaded before any failure are set.
    /// </summary>
    public class CheckSecurityResult : Core.Services.ResultBase
    {
        public CustomerOrder RequisitionOrder { get; set; }

        public OrderLine Requisition { get; set; }

        public OrderLineRequisition RequisitionLine { get; set; }
    }
    public interface ISecurityService
    {
        CheckSecurityResult CheckSecurity(CheckSecurityParameter parameter);
    }

    public class SecurityService : IDependency, ISecurityService
    {
        protected readonly RequisitionsSettings RequisitionsSettings;

        public SecurityService(RequisitionsSettings requisitionsSettings)
        {
            this.RequisitionsSettings = requisitionsSettings;
        }

        public virtual CheckSecurityResult CheckSecurity(CheckSecurityParameter parameter)
        {
            CheckSecurityResult result = new CheckSecurityResult();
            // A disabled feature fails before any user or database lookup is made.
            if (!this.RequisitionsSettings.Enabled)
            {
                result.ResultCode = ResultCode.Error;
                result.SubCode = SubCode.NotEnabled;
                result.Messages.Add(new ResultMessage
                {
                  Message = string.Format(MessageProvider.Current.Not_Enabled, "Requisitions")
                });
                return result;
            }

            UserProfile userProfile = SiteContext.Current.UserProfile;
            IUserProfileUtilities userProfileUtilities = DependencyLocator.Current.GetInstance<IUserProfileUtilities>();
            // Having either role is enough; a missing profile, or a user with neither role, gets
            // Forbidden.
            if (userProfile == null || (!userProfileUtilities.HasRole("Administrator", userProfile.UserName)
                && !userProfileUtilities.HasRole("Buyer3", userProfile.UserName)))
            {
                result.ResultCode = ResultCode.Error;
                result.SubCode = SubCode.Forbidden;
                result.Messages.Add(new ResultMessage
                {
                    Message = MessageProvider.Current.Forbidden
                });
                return result;
            }

            // The fallback to a new, unsaved order keeps RequisitionOrder non-null, so the
            // ownership comparison below always has an order to read.
            result.RequisitionOrder = parameter.UnitOfWork.GetRepository<CustomerOrder>().GetTable()
                .FirstOrDefault(c => c.Customer.Id == SiteContext.Current.BillTo.Id && c.ShipTo.Id == SiteContext.Current.ShipTo.Id && c.Status == "Requisition") ?? new CustomerOrder();

            if (parameter.RequisitionId.HasValue)
            {
                // Expand loads the requisition's order and that order's lines along with it;
                // SingleOrDefault yields null when no row has the id.
                result.Requisition = parameter.UnitOfWork.GetRepository<OrderLine>().GetTable()
                    .Expand(ol => ol.CustomerOrder.OrderLines).SingleOrDefault(ol => ol.Id == parameter.RequisitionId.Value);

                // A requisition that exists but sits in a different customer order is reported
                // with the same Not_Found message as a missing one, under the Forbidden sub code.
                if (result.Requisition == null || result.Requisition.CustomerOrder.Id != result.RequisitionOrder.Id)
                {
                    result.ResultCode = ResultCode.Error;
                    result.SubCode = SubCode.Forbidden;
                    result.Messages.Add(new ResultMessage
                    {
                        Message = string.Format(MessageProvider.Current.Not_Found, "Requisition")
                    });
                    return result;
                }
            }

            if (parameter.RequisitionLineId.HasValue)
            {
                // Loads the line together with its order line and that line's order.
                result.RequisitionLine =
                    parameter.UnitOfWork.GetRepository<OrderLineRequisition>().GetTable().Expand(olr => olr.OrderLine.CustomerOrder)
                        .SingleOrDefault(olr => olr.Id == parameter.RequisitionLineId.Value);

                // The line must hang off the requisition loaded in the step above, so a line id is
                // only accepted together with its own requisition.
                if (result.RequisitionLine == null || result.RequisitionLine.OrderLine.Id != result.Requisition.Id)
                {
                    result.ResultCode = ResultCode.Error;
                    result.SubCode = SubCode.Forbidden;
                    result.Messages.Add(new ResultMessage
                    {
                        Message = string.Format(MessageProvider.Current.Not_Found, "RequisitionLine")
                    });
                    return result;
                }
            }
            // Reached only when every requested check passed; the result carries the loaded
            // entities and no error set by this method.
            return result;
        }
    }
}
