/*
 * Converts between the Web API budget models and the GetBudget service types. MapParameter copies
 * the request body onto a service parameter and takes the fiscal year from the route. MapResult
 * copies the service result onto a BudgetModel, adds a link for the same fiscal year, and formats
 * every amount on every line as text in the result's currency. The object-to-object mapper does
 * the property copying, so the two methods only add what plain copying cannot.
 */
using System.Net.Http;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Budget.WebApi.V1.ApiModels;
using Jalnotec.Budget.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Budget.WebApi.V1.Mappers
{
    public class GetBudgetMapper : IGetBudgetMapper
    {
        /// <summary>
        /// Formats the decimal line amounts as currency strings in MapResult.
        /// </summary>
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetBudgetMapper(ICurrencyFormatProvider currencyFormatProvider, IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetBudgetParameter MapParameter(BudgetParameter apiParameter, HttpRequestMessage request)
        {
            // A null body becomes an empty BudgetParameter, so mapping still yields a parameter
            // with default values.
            var result = this.ObjectToObjectMapper.Map<BudgetParameter, GetBudgetParameter>(apiParameter ?? new BudgetParameter());

            // The route value must be present. An unparsable value such as "abc" leaves fiscalYear
            // at 0, and the route year always replaces any FiscalYear from the body.
            int.TryParse(request.GetRouteData().Values["fiscalyear"].ToString(), out var fiscalYear);
            result.FiscalYear = fiscalYear;

            return result;
        }

        public virtual BudgetModel MapResult(GetBudgetResult serviceResult, HttpRequestMessage request)
        {
            var result = this.ObjectToObjectMapper.Map<GetBudgetResult, BudgetModel>(serviceResult);
            // Builds the link from the "BudgetV1" route using the year that was mapped onto the
            // model.
            result.Uri = this.UrlHelper.Link("BudgetV1", new {FiscalYear = result.FiscalYear}, request);

            var currency = serviceResult.Currency;
            // BudgetLineCollection must be non-null here. Every amount on every line is formatted
            // with the one currency from the service result.
            result.BudgetLineCollection.ForEach(bl =>
            {
                bl.CurrentFiscalYearActualDisplay = this.CurrencyFormatProvider.GetString(bl.CurrentFiscalYearActual, currency);
                bl.CurrentFiscalYearBudgetDisplay = this.CurrencyFormatProvider.GetString(bl.CurrentFiscalYearBudget, currency);
                bl.CurrentFiscalYearVarianceDisplay = this.CurrencyFormatProvider.GetString(bl.CurrentFiscalYearVariance, currency);
                bl.LastFiscalYearActualDisplay = this.CurrencyFormatProvider.GetString(bl.LastFiscalYearActual, currency);
                bl.LastFiscalYearBudgetDisplay = this.CurrencyFormatProvider.GetString(bl.LastFiscalYearBudget, currency);
                bl.LastFiscalYearVarianceDisplay = this.CurrencyFormatProvider.GetString(bl.LastFiscalYearVariance, currency);
            });

            return result;
        }
    }
}
