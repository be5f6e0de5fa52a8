/*
 * A base preparer for content models of type TI, registered as a dependency. Its Prepare does
 * nothing unless a subclass overrides it. It gives subclasses a translation localizer, security
 * settings and a URL helper. The one-argument constructor pulls the settings and the URL helper
 * from the dependency locator instead of taking them as arguments. The Localizer property T is
 * created from the translation localizer on first access and reused afterwards. PrepareUrl
 * forwards the URL and includeMicrosite, which defaults to true, to the URL helper.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.WebFramework.Content
{
  public class GenericPreparer<TI> : IContentItemPreparer<TI>, IDependency where TI : ContentItemModel
  {

    public GenericPreparer(
      ITranslationLocalizer translationLocalizer,
      SecuritySettings securitySettings,
      IUrlHelper urlHelper)
    {
      UrlHelper = urlHelper;
      TranslationLocalizer = translationLocalizer;
      SecuritySettings = securitySettings;
    }

    public GenericPreparer(ITranslationLocalizer translationLocalizer)
    {
      TranslationLocalizer = translationLocalizer;
      SecuritySettings = DependencyLocator.Current.GetInstance<SecuritySettings>();
      UrlHelper = DependencyLocator.Current.GetInstance<IUrlHelper>();
    }

    protected readonly ITranslationLocalizer TranslationLocalizer;
    protected readonly SecuritySettings SecuritySettings;
    private Localizer localizer;
    protected readonly IUrlHelper UrlHelper;

    protected Localizer T
    {
      get { return localizer ?? (localizer = TranslationLocalizer.Create()); }
    }

    public virtual void Prepare(TI contentItemModel)
    {
    }

    protected virtual string PrepareUrl(string url, bool includeMicrosite = true) => UrlHelper.PrepareUrl(url, includeMicrosite);
  }
}
