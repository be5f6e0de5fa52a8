/*
 * Types the single budget calendar read: a string comes in, GetBudgetCalendarParameter and
 * GetBudgetCalendarResult pass through the service, and a BudgetCalendarModel goes back.
 */
namespace Jalnotec.Budget.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Budget.Services.Parameters;
    using Jalnotec.Budget.Services.Results;
    using Jalnotec.Budget.WebApi.V1.ApiModels;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using System.Net.Http;

    public interface IGetBudgetCalendarMapper : IWebApiMapper<string, GetBudgetCalendarParameter, GetBudgetCalendarResult, BudgetCalendarModel>
    {
    }
}
