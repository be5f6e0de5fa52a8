/*
 * Declares sending shipment confirmation emails for all shipments through a given unit of work,
 * with an optional look-back date.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Plugins.Emails
{
    public interface IShipmentConfirmationEmail : IDependency
    {
        void SendForAllShipments(IUnitOfWork unitOfWork, DateTime? lookBackDate = null);
    }
}
