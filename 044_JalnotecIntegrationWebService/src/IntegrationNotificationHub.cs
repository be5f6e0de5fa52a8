/*
 * Lets a connected SignalR client join the admin notification group. Its connection is added only
 * when the current user holds one of three roles; any other caller is left out without an error.
 */
using Jalnotec.Admin;
using Microsoft.AspNet.SignalR;

namespace Jalnotec.Integration.WebService
{
    public class IntegrationNotificationHub : Hub
    {
        public void JoinGroup()
        {
            if (this.CanCurrentUserBeNotifiedOfIntegrationMessages())
            {
                // The group name must match the one IntegrationNotificationService sends to, or
                // joined clients receive nothing.
                this.Groups.Add(Context.ConnectionId, "BRARETIA_Admin");
            }
        }
        
        private bool CanCurrentUserBeNotifiedOfIntegrationMessages()
        {
            return AdminContext.Current.IsUserInRole("BRARETIA_System")
                || AdminContext.Current.IsUserInRole("BRARETIA_Implementer")
                || AdminContext.Current.IsUserInRole("BRARETIA_Admin");
        }
    }
}
