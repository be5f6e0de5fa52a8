/*
 * Declares a try-style scheduling of a translations file import for a site URL.
 */
namespace Jalnotec.Spire.Services
{
    using System.IO;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface ITranslationsFileImporter : IDependency
    {
        bool TryScheduleFileImport(Stream fileStream, string siteUrl);
    }
}
