namespace Jalnotec.Core.Translation
{
    using System;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Data.Repositories.Interfaces;

    /// <summary>
    /// Translates keywords through the translation dictionary, in the given language or the site
    /// context's; a keyword with no translation stands for itself (a label less its context suffix).
    /// </summary>
    public class TranslationLocalizer : ITranslationLocalizer
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public TranslationLocalizer(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        public Localizer Create(Guid languageId)
        {
            return (text, args) => args == null || args.Length == 0 ? this.TranslateLabel(languageId, text) : string.Format(this.TranslateLabel(languageId, text), args);
        }

        public Localizer Create() => this.Create(SiteContext.Current.LanguageDto.Id);

        public string Translate(Guid languageId, TranslationDictionarySource sourceType, string keyword)
        {
            if (string.IsNullOrEmpty(keyword))
            {
                return keyword;
            }

            var translation = this.unitOfWorkFactory.GetUnitOfWork().GetTypedRepository<ITranslationDictionaryRepository>().GetOrCreateCachedByKeyword(languageId, sourceType, keyword);
            if (!string.IsNullOrEmpty(translation))
            {
                return translation;
            }

            // An untranslated label stands for itself less the context after its last underscore, as the
            // themes write them ('QTY_quantity' is "QTY", 'To_date' is "To").
            var context = sourceType == TranslationDictionarySource.Label ? keyword.LastIndexOf('_') : -1;
            return context > 0 ? keyword.Substring(0, context) : keyword;
        }

        public string Translate(TranslationDictionarySource sourceType, string keyword) => this.Translate(SiteContext.Current.LanguageDto.Id, sourceType, keyword);

        public string TranslateLabel(Guid languageId, string keyword) => this.Translate(languageId, TranslationDictionarySource.Label, keyword);

        public string TranslateLabel(string keyword) => this.Translate(TranslationDictionarySource.Label, keyword);
    }
}
