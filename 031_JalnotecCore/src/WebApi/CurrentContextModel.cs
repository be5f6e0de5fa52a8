/*
 * Holds the raw ids and page address read from a request before they are resolved; a null id means
 * none was supplied.
 */
using System;

namespace Jalnotec.Core.WebApi
{
    public class CurrentContextModel
    {
        public Guid?  LanguageId { get; set; }

        public Guid? CurrencyId { get; set; }

        public Guid? BillToId { get; set; }

        public Guid? ShipToId { get; set; }

        public string PageUrl { get; set; }
    }
}
