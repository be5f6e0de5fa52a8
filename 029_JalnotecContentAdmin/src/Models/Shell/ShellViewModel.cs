/*
 * Feeds the admin shell with the languages, personas and websites as id-name pairs, the device
 * types, the current persona, device, language and content mode, and flags for editing,
 * rearranging pages, experiments and the mobile app.
 */
namespace Jalnotec.ContentAdmin.Models.Shell
{
    using System;
    using System.Collections.Generic;

    public class ShellViewModel
    {
        public IList<KeyValuePair<Guid, string>> Languages { get; set; }

        public IList<string> DeviceTypes { get; set; }

        public IList<KeyValuePair<Guid, string>> Personas { get; set; }

        public Guid CurrentPersonaId { get; set; }

        public string CurrentDeviceType { get; set; }

        public Guid CurrentLanguageId { get; set; }

        public string CurrentContentMode { get; set; }

        public bool RearrangingPage { get; set; }

        public bool AllowModification { get; set; }

        public bool CanEditExperiments { get; set; }

        public IList<KeyValuePair<Guid, string>> Websites { get; set; }

        public bool MobileAppEnabled { get; set; }

        public string MobileAppPageUrl { get; set; }
    }
}
