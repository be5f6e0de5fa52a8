/*
 * Obsolete property bag pairing a customer number with customer and user email strings.
 */
using System;

namespace Jalnotec.Integration.WebService.PlugIns.Dtos
{
    [Obsolete]
    public class CustomerEmailDto
    {
        public string CustomerNumber { get; set; }

        public string CustomerEmail { get; set; }

        public string UserEmail { get; set; }
    }
}
