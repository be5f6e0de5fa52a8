/*
 * Declares an autocomplete lookup as a parameter-to-result call, plus settings access inherited
 * from ISettingsService and typed to GetSearchSettingsResult.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services
{
    [DependencyInterceptable]
    public interface ISearchService : IDependency, ISettingsService<GetSearchSettingsResult>
    {
        GetAutocompleteResult GetAutocomplete(GetAutocompleteParameter parameter);
    }
}
