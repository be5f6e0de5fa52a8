/*
 * Declares builders that return lists of email recipients for an order confirmation or a quote,
 * keyed by customer order id, or for a shipment, keyed by shipment id.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Emails
{
    public interface IBuildEmailValues : IDependency
    {
        List<string> BuildOrderConfirmationEmailToList(Guid customerOrderId);

        List<string> BuildQuoteEmailToList(Guid customerOrderId);

        List<string> BuildShipmentEmailToList(Guid shipmentId);
    }
}
