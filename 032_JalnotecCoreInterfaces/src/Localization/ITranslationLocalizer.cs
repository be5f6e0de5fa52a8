/*
 * Translates keywords, either directly through Translate and TranslateLabel or by producing a
 * Localizer delegate that takes text plus params arguments. Each operation also has an overload
 * without languageId, which leaves the choice of language to the implementation.
 */
namespace Jalnotec.Core.Interfaces.Localization
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;

    public interface ITranslationLocalizer : ISingletonLifetime
    {
        Localizer Create(Guid languageId);

        Localizer Create();

        string Translate(Guid languageId, TranslationDictionarySource sourceType, string keyword);

        string Translate(TranslationDictionarySource sourceType, string keyword);

        string TranslateLabel(Guid languageId, string keyword);

        string TranslateLabel(string keyword);
    }

    public delegate string Localizer(string text, params object[] args);
}
