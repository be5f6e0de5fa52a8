using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    public class Configuration
    {
        /// <summary>
        /// String constants, not an enum, so the values compare as plain strings.
        /// </summary>
        public class ConfigurationType
        {
            public const string None = "None";
            public const string Standard = "Standard";
            public const string Fixed = "Fixed";
            public const string Advanced = "Advanced";
        }
    }
}
