/*
 * One entry of ConfigurationStatuses: configuration id and key, its starting and ending page
 * indexes, and a displayed flag.
 */
using System;

namespace Jalnotec.Configurator.Services.Dtos
{
    public class ConfigurationStatusDto
    {
        public Guid ConfigurationId { get; set; }

        public string ConfigurationKey { get; set; }

        public int StartingPageIndex { get; set; }

        public int EndingPageIndex { get; set; }

        public bool Displayed { get; set; }
    }
}
