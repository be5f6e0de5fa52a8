/*
 * A search term redirect DTO that implements ISearchTermRedirect and is built empty or copied from
 * a SearchTermRedirect entity, including the Id from BaseEntityDto.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Dtos
{
    public class SearchTermRedirectDto : BaseEntityDto, ISearchTermRedirect
    {
        public SearchTermRedirectDto()
        {
        }

        /// <summary>
        /// A straight copy: WebsiteId and DeactivateOn stay null when the entity has none, so no
        /// website or end date is filled in.
        /// </summary>
        public SearchTermRedirectDto(SearchTermRedirect searchTermRedirect)
        {
            Id = searchTermRedirect.Id;
            Term = searchTermRedirect.Term;
            RedirectUri = searchTermRedirect.RedirectUri;
            WebsiteId = searchTermRedirect.WebsiteId;
            ActivateOn = searchTermRedirect.ActivateOn;
            DeactivateOn = searchTermRedirect.DeactivateOn;
        }

        public string Term { get; set; }

        public string RedirectUri { get; set; }

        public System.Guid? WebsiteId { get; set; }

        public System.DateTimeOffset ActivateOn { get; set; }

        public System.DateTimeOffset? DeactivateOn { get; set; }
    }
}
