using System;
using System.Collections.Generic;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// Page type and filter name identify a filter within the service's lookups.
    /// </summary>
    public interface IActionableFilter
    {
        /// <summary>
        /// Roles a user must hold for the filter to allow the page.
        /// </summary>
        ICollection<string> RequiredRoles { get; }
        Type PageType { get; set; }
        string FilterName { get; set; }

        /// <summary>
        /// Executes the filter.
        /// Returns true if a redirect should take place after the filter&amp;action have run
        /// that will place the user on 404 page
        /// </summary>
        /// <param name="contentContextProvider"></param>
        /// <returns></returns>
        bool Execute(IContentContextProvider contentContextProvider);
    }
}
