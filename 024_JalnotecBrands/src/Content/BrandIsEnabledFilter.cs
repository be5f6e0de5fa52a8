/*
 * Blocks brand pages while the catalog's EnableBrands setting is off. Execute returns the base
 * class's not-enabled result in that case and null otherwise.
 */
using System.Diagnostics.CodeAnalysis;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Brands.Content
{
  public class BrandIsEnabledFilter : IsEnabledFilter<BrandPage>
  {
    /// <summary>
    /// Protected, so subclasses can base further checks on the same catalog settings.
    /// </summary>
    protected readonly CatalogGeneralSettings CatalogGeneralSettings;

    public BrandIsEnabledFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory, CatalogGeneralSettings catalogGeneralSettings)
      : base(actionResultFactory, unitOfWorkFactory)
    {
      this.CatalogGeneralSettings = catalogGeneralSettings;
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Interface defined.")]
    [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "Interface defined.")]
    public override FilterResult Execute(BrandPage page)
    {
      if (!this.CatalogGeneralSettings.EnableBrands)
        return this.NotEnabledResult();
      // Null here means this filter raises no objection and the page goes ahead.
      return null;
    }
  }
}
