/*
 * Posts a persona, device type or language; the ids are nullable, so any of the three may be
 * absent.
 */
namespace Jalnotec.ContentAdmin.Models.Shell
{
    using System;

    public class UpdateContextModel
    {
        public Guid? PersonaId { get; set; }

        public string DeviceType { get; set; }

        public Guid? LanguageId { get; set; }
    }
}
