/*
 * Receives one row of the paged dealer search: the query's rownumber and computed Distance arrive
 * with the dealer columns, while HtmlContent is not a query column and is filled afterwards from
 * ContentManagerId before the row is mapped to a DealerDto.
 */
using System;

namespace Jalnotec.Dealers.Services.Dtos
{
    public class DealerSqlDto
    {
		public virtual long RowNumber { get; set; }

        public virtual Guid Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string Address1 { get; set; }
        public virtual string Address2 { get; set; }
        public virtual string City { get; set; }
        public virtual string State { get; set; }
        public virtual string PostalCode { get; set; }
        public virtual Guid? CountryId { get; set; }
        public virtual string Phone { get; set; }
        public virtual decimal Latitude { get; set; }
        public virtual decimal Longitude { get; set; }
        public virtual string WebSiteUrl { get; set; }
        public virtual Guid? ContentManagerId { get; set; }
        public virtual string HtmlContent { get; set; }
        public virtual double Distance { get; set; }
    }
}
