/*
 * Holds a paged VMI note listing: per-note results that start as an empty list, note entities, the
 * note query and a location.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetVmiNoteCollectionResult : PagingResultBase
    {
        public IList<GetVmiNoteResult> GetVmiNoteResults { get; set; } = new List<GetVmiNoteResult>();

        public IList<VmiNote> VmiNotes { get; set; }

        public IQueryable<VmiNote> VmiNoteQuery { get; set; }

        /// <summary>
        /// Its setter is internal, so only code in this assembly can assign it.
        /// </summary>
        public VmiLocation VmiLocation { get; internal set; }
    }
}
