/*
 * Lists image provider settings; None is the zero, default value.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    public enum ImageProvider
    {
        None,

        SIRV,
    }
}
