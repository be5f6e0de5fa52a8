/*
 * Describes a page model with a Type string and typed general field reads with defaults.
 */
namespace Jalnotec.Core.Spire
{
    public interface IPublicPageModel
    {
        string Type { get; set; }

        T GetGeneralFieldValue<T>(string name, T defaultValue);
    }
}
