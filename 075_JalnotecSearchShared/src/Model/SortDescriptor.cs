/*
 * A list of sort entries built fluently. Field appends a SortField in call order and does not
 * merge duplicate fields; WithDescending is Field called with SortOrder.Descending.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.Model
{
    public class SortDescriptor : List<ISort>
    {
        public SortDescriptor Field(string field, SortOrder sortOrder)
        {
            this.Add(new SortField { Field = field, Order = sortOrder });
            return this;
        }

        public SortDescriptor WithDescending(string field)
        {
            this.Field(field, SortOrder.Descending);
            return this;
        }
    }
}
