/*
 * Asks for a page of counts recorded for one VMI bin. The request is built either from a bin id
 * alone or from the web API VmiCountCollectionParameter with sort, paging, a date range and user
 * filters.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;

    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Services;

    public class GetVmiCountCollectionParameter : PagingParameterBase
    {
        /// <summary>
        /// Sets only the bin id; paging, sort and filters keep their defaults.
        /// </summary>
        public GetVmiCountCollectionParameter(Guid vmiBinId)
        {
            this.VmiBinId = vmiBinId;
        }

        /// <summary>
        /// Reads the model with no null check, so a null argument throws on the first read.
        /// VmiCountId is not copied and stays null.
        /// </summary>
        public GetVmiCountCollectionParameter(VmiCountCollectionParameter vmiCountCollectionParameter)
        {
            this.VmiBinId = vmiCountCollectionParameter.VmiBinId;
            this.Sort = vmiCountCollectionParameter.Sort;
            this.Page = vmiCountCollectionParameter.Page;
            this.PageSize = vmiCountCollectionParameter.PageSize;
            this.GetUniqueByUser = vmiCountCollectionParameter.GetUniqueByUser;
            this.PreviousCountFromDate = vmiCountCollectionParameter.PreviousCountFromDate;
            this.PreviousCountToDate = vmiCountCollectionParameter.PreviousCountToDate;
            this.Username = vmiCountCollectionParameter.Username;
        }

        public Guid VmiBinId { get; set; }

        public Guid? VmiCountId { get; set; }

        public bool GetUniqueByUser { get; set; }

        public DateTime? PreviousCountFromDate { get; set; }

        public DateTime? PreviousCountToDate { get; set; }

        public string Username { get; set; }
    }
}
