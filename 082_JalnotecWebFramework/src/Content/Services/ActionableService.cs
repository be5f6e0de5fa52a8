/*
 * Keeps an in-memory list of registered filters and looks them up by page type, or by page type
 * and name. Registration appends without checking for duplicates. The name lookup returns the
 * first match in registration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public class ActionableService : IActionableService
    {
        private readonly List<IActionableFilter> filterList;
        private readonly List<IActionableFilter> emptyList = new List<IActionableFilter>();

        public ActionableService()
        {
            filterList = new List<IActionableFilter>();
        }

        public IList<IActionableFilter> this[Type typeName]
        {
            get
            {
                var filters = this.filterList
                    .Where(x => x.PageType == typeName)
                    .ToArray();

                // When nothing matches, the same shared emptyList instance is returned every time
                // rather than a new list.
                return filters.Any() ? filters.ToList() : emptyList;
            }
        }

        public IActionableFilter this[Type typeName, string filtername] =>
            this.filterList.FirstOrDefault(x => x.PageType == typeName && x.FilterName == filtername);

        public IList<IActionableFilter> FilterList => this.filterList;

        public void RemoveAllForFilter(string filterName)
        {
            throw new NotSupportedException();
        }

        public void Register(IActionableFilter filter)
        {
            if (filter == null)
            {
                throw new ArgumentNullException("filter");
            }

            this.filterList.Add(filter);
        }
    }
}
