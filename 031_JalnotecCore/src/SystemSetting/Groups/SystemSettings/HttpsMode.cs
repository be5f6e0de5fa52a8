/*
 * HTTPS setting with two explicit values: Always 0 and Never 1.
 */
using Jalnotec.Core.SystemSetting;

namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    public enum HttpsMode
    {
        Always = 0,
        Never = 1
    }
}
