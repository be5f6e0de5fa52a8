/*
 * Lists versions; the Description attribute gives each member's version text.
 */
using System.ComponentModel;

namespace Jalnotec.Core.SystemSetting.Groups.Integration
{
    public enum AcumaticaVersion
    {
        [Description("18.200.001")]
        Eighteen,
    }
}
