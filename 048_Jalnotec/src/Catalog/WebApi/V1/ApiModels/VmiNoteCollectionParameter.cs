/*
 * Selects notes in one bin of one location, with paging. Unlike the two required ids, VmiNoteId is
 * nullable and may be left null.
 */
using Jalnotec.Core.WebApi;
using System;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiNoteCollectionParameter : BaseParameter
    {
        public Guid VmiLocationId { get; set; }

        public Guid VmiBinId { get; set; }

        public Guid? VmiNoteId { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }
    }
}
