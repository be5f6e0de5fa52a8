/*
 * Request body for syncing websites, pairing each BraretiaWebsiteId with a website name.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class SyncWebsitesRequest
    {
        public List<Website> Websites { get; set; } = new List<Website>();

        public class Website
        {
            public Guid BraretiaWebsiteId { get; set; }

            public string Name { get; set; }
        }
    }
}
