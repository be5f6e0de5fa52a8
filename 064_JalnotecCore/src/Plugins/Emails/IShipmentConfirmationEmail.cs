/*
 * Sends confirmation emails for all shipments through a unit of work, with an optional look-back
 * date.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Emails
{
    public interface IShipmentConfirmationEmail : IDependency, IExtension
    {
        void SendForAllShipments(IUnitOfWork unitOfWork, DateTime? lookBackDate = null);
    }
}
