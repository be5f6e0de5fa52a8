/*
 * A theme's name, optional source id and whether it is embedded.
 */
using System;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemeInfo
    {
        public string Name { get; set; }

        public Guid? ThemeSourceId { get; set; }

        public bool IsEmbedded { get; set; }
    }
}
