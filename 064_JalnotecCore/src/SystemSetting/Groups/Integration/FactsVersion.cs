/*
 * Lists versions, with each version's text held in its Description attribute.
 */
using System.ComponentModel;

namespace Jalnotec.Core.SystemSetting.Groups.Integration
{
    public enum FactsVersion
    {
        [Description("9.1.1")]
        Nine,
    }
}
