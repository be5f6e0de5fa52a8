/*
 * Pushes an integration job's status message to every connection in the admin group. The status
 * decides whether the client-side error or success callback is called. Delivery exceptions are
 * caught and only logged when a logger is supplied.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Integration.WebService.Interfaces;
using Microsoft.AspNet.SignalR;

using IntegrationJobStatus = Jalnotec.Integration.Enums.IntegrationJobStatus;

#pragma warning disable SIH0000
namespace Jalnotec.Integration.WebService
{
    using Jalnotec.Integration.Enums;

    public class IntegrationNotificationService : IIntegrationNotificationService, ITransientLifetime, IDependency
    {
        public void SendMessage(IntegrationJobStatus status, string message, IJobLogger jobLogger)
        {
            try
            {
                // The hub context comes from the global connection manager, so messages can be
                // sent from outside any hub method call.
                var context = GlobalHost.ConnectionManager.GetHubContext<IntegrationNotificationHub>();
                var group = context.Clients.Group("BRARETIA_Admin");

                // Only Failed and Invalid count as errors; every other status is shown as a
                // success message.
                if (status == IntegrationJobStatus.Failed || status == IntegrationJobStatus.Invalid)
                {
                    group.displayErrorMessage(message);
                }
                else
                {
                    group.displaySuccessMessage(message);
                }
            }
            catch (Exception ex)
            {
                // With a null logger the exception is dropped, so a notification failure never
                // propagates to the caller.
                if (jobLogger != null)
                {
                    jobLogger.Error("SignalR callback failed: " + ex.Message);
                }
            }
        }
    }
}
