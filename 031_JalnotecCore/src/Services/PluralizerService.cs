/*
 * Pluralizes words with Entity Framework's English pluralization service, created once per
 * instance and reused for every call.
 */
namespace Jalnotec.Core.Services
{
    using System.Data.Entity.Infrastructure.Pluralization;
    using Jalnotec.Core.Interfaces.Dependency;

    public class PluralizerService : IPluralizerService, ISingletonLifetime
    {
        private readonly IPluralizationService pluralizationService = new EnglishPluralizationService();

        public string Pluralize(string word) => this.pluralizationService.Pluralize(word);
    }
}
