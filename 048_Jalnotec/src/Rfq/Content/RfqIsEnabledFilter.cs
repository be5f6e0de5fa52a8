/*
 * Blocks RFQ pages unless the current user may request quotes and RFQ is turned on in settings.
 */
namespace Jalnotec.Rfq.Content
{
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Plugins.EntityUtilities;
  using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
  using Jalnotec.WebFramework.Content;
  using Jalnotec.WebFramework.Mvc;

  public class RfqIsEnabledFilter : IsEnabledFilter<RfqPage>
  {
    protected readonly IUserProfileUtilities UserProfileUtilities;
    protected readonly RfqSettings RfqSettings;

    public RfqIsEnabledFilter(
      IActionResultFactory actionResultFactory,
      IUnitOfWorkFactory unitOfWorkFactory,
      IUserProfileUtilities userProfileUtilities,
      RfqSettings rfqSettings)
      : base(actionResultFactory, unitOfWorkFactory)
    {
      this.UserProfileUtilities = userProfileUtilities;
      this.RfqSettings = rfqSettings;
    }

    public override FilterResult Execute(RfqPage page)
    {
      // The check stops early: settings are not read when the user cannot request a quote.
      if (!this.UserProfileUtilities.CanRequestQuote() || !this.RfqSettings.Enabled)
        return this.NotEnabledResult();

      // Null is returned only when both checks pass.
      return null;
    }
  }
}
