/*
 * Groups configuration sections with two flags: whether defaults exist and whether the item is a
 * kit.
 */
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class LegacyConfigurationDto
    {
        public List<ConfigSectionDto> Sections { get; set; }

        public bool HasDefaults { get; set; }

        public bool IsKit { get; set; }
    }
}
