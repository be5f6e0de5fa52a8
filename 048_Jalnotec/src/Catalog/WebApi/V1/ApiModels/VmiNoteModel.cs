/*
 * Holds one note on a bin: its id, its text, its creation time, the bin and bin product ids, and
 * an IncludeOnOrder flag.
 */
using Jalnotec.Core.WebApi;
using System;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiNoteModel : BaseModel
    {
        public Guid Id { get; set; }

        public Guid VmiBinId { get; set; }

        public string Note { get; set; }

        public bool IncludeOnOrder { get; set; }

        public DateTimeOffset CreatedOn { get; set; }

        public Guid VmiBinProductId { get; set; }
    }
}
