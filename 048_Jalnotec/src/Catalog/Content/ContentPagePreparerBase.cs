/*
 * A generic preparer for content pages that adds nothing of its own. Both constructors pass their
 * dependencies straight to GenericPreparer, and Prepare hands the page to the base implementation
 * unchanged.
 */
using System;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Catalog.Content
{
    [Obsolete]
    public class ContentPagePreparerBase<T> : GenericPreparer<T> where T : ContentPage
    {
        public ContentPagePreparerBase(ITranslationLocalizer translationLocalizer, SecuritySettings securitySettings, IUrlHelper urlHelper) : base(translationLocalizer, securitySettings, urlHelper)
        {
        }

        public ContentPagePreparerBase(ITranslationLocalizer translationLocalizer) : base(translationLocalizer)
        {
        }

        public override void Prepare(T contentItemModel)
        {
            // Everything the page gets during preparation comes from GenericPreparer.
            base.Prepare(contentItemModel);
        }
    }
}
