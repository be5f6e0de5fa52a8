using System.ComponentModel.DataAnnotations;

namespace Jalnotec.Core.Security
{
    /// <summary>
    /// A single sign-on client as the admin's SsoClients set shows it, keyed by its client id.
    /// </summary>
    public class SsoClientDto
    {
        [Key]
        public string ClientId { get; set; }
    }
}
