namespace Jalnotec.Catalog.Services.Parameters
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Services;

    /// <summary>
    /// Request for VMI locations by id, by name, or by user and filter with paging.
    /// </summary>
    public class GetVmiLocationCollectionParameter : PagingParameterBase
    {
        public GetVmiLocationCollectionParameter()
        {
        }

        /// <summary>
        /// A null model returns early with the id and expand lists empty.
        /// </summary>
        public GetVmiLocationCollectionParameter(VmiLocationCollectionParameter parameter)
        {
            if (parameter is null)
            {
                return;
            }

            this.UserId = parameter.UserId;
            this.Filter = parameter.Filter;
            this.Sort = parameter.Sort;
            this.Page = parameter.Page;
            this.PageSize = parameter.PageSize;
        }

        public GetVmiLocationCollectionParameter(Guid vmiLocationId)
        {
            // Adds to the default list the initializer has already created, so it cannot be null
            // here.
            this.VmiLocationIds.Add(vmiLocationId);
        }

        public GetVmiLocationCollectionParameter(ICollection<Guid> vmiLocationIds)
        {
            // Replaces the default list, so a null argument leaves VmiLocationIds null.
            this.VmiLocationIds = vmiLocationIds;
        }

        public GetVmiLocationCollectionParameter(ICollection<string> vmiLocationNames)
        {
            this.LocationNames = vmiLocationNames;
        }

        public ICollection<Guid> VmiLocationIds { get; set; } = new List<Guid>();

        public ICollection<string> ExpandTokens { get; set; } = new List<string>();

        /// <summary>
        /// No default, unlike the id and expand lists, so this is null unless set.
        /// </summary>
        public ICollection<string> LocationNames { get; set; }

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>The user identifier.</value>
        public Guid? UserId { get; set; }

        /// <summary>
        /// Gets or sets the filter.
        /// </summary>
        /// <value>The filter.</value>
        public string Filter { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is a primary VMI location.
        /// </summary>
        /// <value><c>true</c> if this instance is a primary VMI location; otherwise, <c>false</c>.</value>
        public bool? IsPrimaryLocation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to get the customer label.
        /// </summary>
        /// <value><c>true</c> if the customer label should be retrieved; otherwise, <c>false</c>.</value>
        public bool GetCustomerLabel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to get the full customer object.
        /// </summary>
        /// <value><c>true</c> if the full customer object should be retrieved; otherwise, <c>false</c>.</value>
        public bool GetCustomer { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating skip the isActive check.
        /// </summary>
        /// <value><c>true</c> if isActive check should be skipped; otherwise, <c>false</c>.</value>
        public bool SkipIsActiveCheck { get; set; }
    }
}
