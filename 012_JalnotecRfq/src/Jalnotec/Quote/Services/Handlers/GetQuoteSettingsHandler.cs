/*
 * Fills JobQuoteEnabled on the quote settings result from the website configuration value named
 * "JobQuoteEnabled", then hands the same parameter and result to the next handler.
 */
namespace Jalnotec.Quote.Services.Handlers
{
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Data.Repositories.Interfaces;
  using Jalnotec.Quote.Services.Parameters;
  using Jalnotec.Quote.Services.Results;

  [DependencyName("GetQuoteSettingsHandler")]
  public class GetQuoteSettingsHandler : Jalnotec.Core.Services.Handlers.HandlerBase<GetQuoteSettingsParameter, GetQuoteSettingsResult>, IGetSettingsHandler
  {
    public override int Order
    {
      get
      {
        return 500;
      }
    }

    public override GetQuoteSettingsResult Execute(IUnitOfWork unitOfWork, GetQuoteSettingsParameter parameter, GetQuoteSettingsResult result)
    {
      IWebSiteConfigurationRepository repository = unitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>();
      result.JobQuoteEnabled = repository.GetOrCreateByName<bool>("JobQuoteEnabled");
      // The result object is passed on rather than returned here, so later handlers see this flag
      // and can still change it.
      return base.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
