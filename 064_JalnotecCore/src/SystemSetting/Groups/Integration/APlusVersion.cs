/*
 * Lists versions; each member's Description attribute holds its version text.
 */
using System.ComponentModel;

namespace Jalnotec.Core.SystemSetting.Groups.Integration
{
    public enum APlusVersion
    {
        [Description("10x")]
        Ten,
    }
}
