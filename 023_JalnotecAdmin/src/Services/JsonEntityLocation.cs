/*
 * Where a JSON entity comes from: module path, app data, embedded resource, or not found.
 */
namespace Jalnotec.Admin.Services
{
    public enum JsonEntityLocation
    {
        ModulePath,

        AppDataPath,

        EmbeddedResource,

        NotFound
    }
}
