/*
 * Declares reading a LanguageDto from a parameter object and setting the language through another
 * parameter object.
 */
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Core.Context.Services
{
    public interface ILanguageService : IDependency
    {
        LanguageDto GetLanguage(GetLanguageParameter parameter);

        void SetLanguage(SetLanguageParameter parameter);
    }
}
