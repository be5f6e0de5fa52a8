/*
 * Pairs an old URL with the new one it maps to, plus the record Id. The entity constructor copies
 * all three.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Dtos
{
    public class HtmlRedirectDto : BaseEntityDto, IHtmlRedirect
    {
        public HtmlRedirectDto() { }

        public HtmlRedirectDto(HtmlRedirect htmlRedirect)
        {
            Id = htmlRedirect.Id;
            OldUrl = htmlRedirect.OldUrl;
            NewUrl = htmlRedirect.NewUrl;
        }

        public string OldUrl { get; set; }

        public string NewUrl { get; set; }
    }
}
