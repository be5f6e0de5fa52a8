/*
 * Default preparer for any content item type whose Prepare does nothing, so subclasses override
 * it. The T property creates a Localizer from the translation localizer on first use and reuses it
 * for the life of the instance.
 */
namespace Jalnotec.WebFramework.Content
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class GenericPreparer<TI> : IContentItemPreparer<TI>
        where TI : ContentItemModel
    {
        protected readonly ITranslationLocalizer TranslationLocalizer;

        private Localizer localizer;

        public GenericPreparer(ITranslationLocalizer translationLocalizer)
        {
            this.TranslationLocalizer = translationLocalizer;
        }

        protected Localizer T => this.localizer ?? (this.localizer = this.TranslationLocalizer.Create());

        public virtual void Prepare(TI contentItemModel)
        {
        }
    }
}
