/*
 * Holds the outcome of adding several VMI counts, with count entities and per-count result objects
 * that start as empty lists, plus a bin collection that starts null.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class AddVmiCountCollectionResult : ResultBase
    {
        public ICollection<VmiCount> VmiCounts { get; set; } = new List<VmiCount>();

        public ICollection<GetVmiCountResult> GetVmiCountResults { get; set; } = new List<GetVmiCountResult>();

        public ICollection<VmiBin> VmiBins { get; set; }
    }
}
