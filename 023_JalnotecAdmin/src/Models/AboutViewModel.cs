/*
 * Holds the version, licenses, host names and a debug-tab flag that the about view shows.
 */
using System.Collections.Generic;
using Jalnotec.Core.Licensing;

namespace Jalnotec.Admin.Models
{
    public class AboutViewModel
    {
        public string Version { get; set; }

        public IList<License> Licenses { get; set; }

        public IList<string> Hosts { get; set; }

        public bool CanViewDebugTab { get; set; }
    }
}
