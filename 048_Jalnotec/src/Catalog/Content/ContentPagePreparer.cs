/*
 * Registers a content page preparer named "ContentPagePreparer" that applies the base preparer to
 * ContentPage models, passing its dependencies straight to the base; it is marked obsolete.
 */
namespace Jalnotec.Catalog.Content
{
    using System;

    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi.Interfaces;

    [Obsolete]
    [DependencyOrder(9999)]
    [DependencyName("ContentPagePreparer")]
    public class ContentPagePreparer : ContentPagePreparerBase<ContentPage>
    {
        public ContentPagePreparer(ITranslationLocalizer translationLocalizer, SecuritySettings securitySettings, IUrlHelper urlHelper)
            : base(translationLocalizer, securitySettings, urlHelper)
        {

        }
    }
}
