/*
 * Search stopword mode: Custom, Default or None, implicitly numbered from 0.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Search
{
    public enum StopwordModeType
    {
        Custom,

        Default,

        None
    }
}
