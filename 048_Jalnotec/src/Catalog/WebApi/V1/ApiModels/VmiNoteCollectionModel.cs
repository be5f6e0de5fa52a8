/*
 * Holds one page of notes with pagination data; the VmiNotes list starts empty rather than null.
 */
using Jalnotec.Core.WebApi;
using System.Collections.Generic;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiNoteCollectionModel : BaseModel
    {
        public PaginationModel Pagination { get; set; }

        public List<VmiNoteModel> VmiNotes { get; set; } = new List<VmiNoteModel>();
    }
}
