using System.ServiceModel;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Budget.Services
{
    /// <summary>
    /// Contract for reading and updating budgets and budget calendars. The DependencyInterceptable
    /// attribute marks the interface so calls can be intercepted through the dependency setup, so
    /// callers should always resolve it rather than construct an implementation. Each method takes
    /// one parameter object and returns one result object. New inputs belong on those types, not in
    /// extra arguments, so signatures stay stable for every implementation.
    /// </summary>
    [DependencyInterceptable]
    public interface IBudgetService : IDependency
    {
        /// <summary>
        /// Gets a budget
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        GetBudgetResult GetBudget(GetBudgetParameter parameter);

        /// <summary>
        /// Updates a budget
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        UpdateBudgetResult UpdateBudget(UpdateBudgetParameter parameter);

        /// <summary>
        /// Gets a collection of budgets for a user
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        GetBudgetCollectionResult GetBudgetCollection(GetBudgetCollectionParameter parameter);

        /// <summary>
        /// Gets a budget calendar for a user
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        GetBudgetCalendarResult GetBudgetCalendar(GetBudgetCalendarParameter parameter);

        /// <summary>
        /// Updates a budget calendar
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        UpdateBudgetCalendarResult UpdateBudgetCalendar(UpdateBudgetCalendarParameter parameter);

        /// <summary>
        /// Gets a collection of budget calendars for a user and a budget
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        GetBudgetCalendarCollectionResult GetBudgetCalendarCollection(GetBudgetCalendarCollectionParameter parameter);
    }
}
