using System.ComponentModel.DataAnnotations;

namespace Jalnotec.Core.Security
{
    /// <summary>
    /// A single sign-on client of the token server as the admin's SsoClients set and its screens show it,
    /// keyed by its client id. Flow is the token server's flow by number (0 is the authorization code flow);
    /// RedirectUris is comma separated; lifetimes are in seconds. ClientSecret is only taken in, to set a
    /// new secret: the list never gives it out, HasClientSecret tells whether one is set.
    /// </summary>
    public class SsoClientDto
    {
        [Key]
        public string ClientId { get; set; }

        public string ClientName { get; set; }

        public bool Enabled { get; set; }

        public int Flow { get; set; }

        public string ClientSecret { get; set; }

        public bool HasClientSecret { get; set; }

        public bool AllowRefreshTokens { get; set; }

        public string RedirectUris { get; set; }

        public int AccessTokenLifetime { get; set; }

        public int IdentityTokenLifetime { get; set; }

        public int AuthorizationCodeLifetime { get; set; }

        public int AbsoluteRefreshTokenLifetime { get; set; }

        public int SlidingRefreshTokenLifetime { get; set; }
    }
}
