using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Emails;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Emails
{
    /// <summary>
    /// The addresses of the order confirmation, quote and shipment emails (written from their callers: the
    /// cart's SendConfirmationEmail, the quote's SendEmail, ShipmentConfirmationEmail): the user who placed
    /// the order and the order's additional addresses (comma or semicolon separated); a shipment's are
    /// those of the web order it names.
    /// </summary>
    public class BuildEmailValues : IBuildEmailValues
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public BuildEmailValues(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        public List<string> BuildOrderConfirmationEmailToList(Guid customerOrderId)
        {
            return Addresses(this.unitOfWorkFactory.GetUnitOfWork().GetRepository<CustomerOrder>().Get(customerOrderId));
        }

        public List<string> BuildQuoteEmailToList(Guid customerOrderId)
        {
            return Addresses(this.unitOfWorkFactory.GetUnitOfWork().GetRepository<CustomerOrder>().Get(customerOrderId));
        }

        public List<string> BuildShipmentEmailToList(Guid shipmentId)
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            var shipment = unitOfWork.GetRepository<Shipment>().Get(shipmentId);
            var orderNumber = shipment?.WebOrderNumber;
            var order = string.IsNullOrEmpty(orderNumber) ? null : unitOfWork.GetRepository<CustomerOrder>().GetTable().FirstOrDefault(o => o.OrderNumber == orderNumber);
            return Addresses(order);
        }

        private static List<string> Addresses(CustomerOrder order)
        {
            var addresses = new List<string> { order?.PlacedByUserProfile?.Email };
            addresses.AddRange((order?.AdditionalEmails ?? string.Empty).Split(',', ';'));
            return addresses.Where(o => !string.IsNullOrWhiteSpace(o)).Select(o => o.Trim()).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }
    }
}
