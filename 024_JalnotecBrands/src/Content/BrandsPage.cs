/*
 * A brand landing page whose URL is kept in per-request values rather than stored content, reading
 * as an empty string until set. Its default CSS class is "ma-brands".
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Brands.Content
{
  [SkipContentPageUrlValidation]
  public class BrandsPage : BrandPage, ICreatableOptionalContent, ICreatableContent
  {
    public override string Url
    {
      get
      {
        return this.GetPerRequestValue<string>(nameof (Url)) ?? string.Empty;
      }
      set
      {
        this.SetPerRequestValue<string>(nameof (Url), value);
      }
    }

    protected override string DefaultCssClass
    {
      get
      {
        return "ma-brands";
      }
    }
  }
}
