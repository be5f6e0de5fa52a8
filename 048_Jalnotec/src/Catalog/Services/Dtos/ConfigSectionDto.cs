/*
 * Carries one named, labelled section of a configuration with its list of options, and holds no
 * logic.
 */
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class ConfigSectionDto
    {
        public string SectionName { get; set; }

        public string Label { get; set; }

        public List<ConfigSectionOptionDto> Options { get; set; }
    }
}
