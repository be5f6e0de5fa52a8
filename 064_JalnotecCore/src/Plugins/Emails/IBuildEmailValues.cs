/*
 * Builds To lists for order confirmation and quote emails from a customer order id, and for
 * shipment emails from a shipment id.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Emails
{
    public interface IBuildEmailValues : IDependency, IExtension
    {
        List<string> BuildOrderConfirmationEmailToList(Guid customerOrderId);

        List<string> BuildQuoteEmailToList(Guid customerOrderId);

        List<string> BuildShipmentEmailToList(Guid shipmentId);
    }
}
