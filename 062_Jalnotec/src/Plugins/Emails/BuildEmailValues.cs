using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Emails;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Emails
{
    /// <summary>
    /// The recipients of the order, quote, shipment and approval emails, written from their callers:
    /// the user who placed the order (the bill-to's address for a guest) with the order's additional
    /// addresses; a shipment's are those of its web order.
    /// </summary>
    public class BuildEmailValues : IBuildEmailValues
    {
        private readonly IUnitOfWork unitOfWork;

        public BuildEmailValues(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public List<string> BuildOrderConfirmationEmailToList(Guid customerOrderId) =>
            OrderEmails(this.unitOfWork.GetRepository<CustomerOrder>().Get(customerOrderId));

        public List<string> BuildQuoteEmailToList(Guid customerOrderId) => this.BuildOrderConfirmationEmailToList(customerOrderId);

        public List<string> BuildShipmentEmailToList(Guid shipmentId)
        {
            var shipment = this.unitOfWork.GetRepository<Shipment>().Get(shipmentId);
            return shipment == null
                ? new List<string>()
                : OrderEmails(this.unitOfWork.GetRepository<CustomerOrder>().GetTable().FirstOrDefault(o => o.OrderNumber == shipment.WebOrderNumber));
        }

        private static List<string> OrderEmails(CustomerOrder customerOrder)
        {
            if (customerOrder == null)
            {
                return new List<string>();
            }

            var placedBy = customerOrder.PlacedByUserProfile ?? customerOrder.InitiatedByUserProfile;
            var first = placedBy == null || placedBy.IsGuest ? customerOrder.Customer?.Email : placedBy.Email;
            return Distinct(new[] { first }.Concat((customerOrder.AdditionalEmails ?? string.Empty).Split(',', ';')));
        }

        internal static List<string> Distinct(IEnumerable<string> emails) =>
            emails.Where(o => !string.IsNullOrWhiteSpace(o)).Select(o => o.Trim()).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
    }
}
