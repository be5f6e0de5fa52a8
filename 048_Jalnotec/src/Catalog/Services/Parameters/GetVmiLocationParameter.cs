namespace Jalnotec.Catalog.Services.Parameters
{
    using System;

    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Services;

    /// <summary>
    /// Request for one VMI location, from the API model or from an id.
    /// </summary>
    public class GetVmiLocationParameter : ParameterBase
    {
        public GetVmiLocationParameter(VmiLocationParameter parameter)
        {
            // A null model throws instead of producing Guid.Empty.
            if (parameter is null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            this.VmiLocationId = parameter.VmiLocationId;
        }

        public GetVmiLocationParameter(Guid vmiLocationId)
        {
            this.VmiLocationId = vmiLocationId;
        }

        public Guid VmiLocationId { get; set; }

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
    }
}
