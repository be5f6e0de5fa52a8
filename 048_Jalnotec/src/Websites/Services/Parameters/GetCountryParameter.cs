/*
 * Parameter for one country, identified by id.
 */
namespace Jalnotec.Websites.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetCountryParameter : ParameterBase
    {
        /// <summary>
        /// The id is required at construction; GetStates stays false unless set.
        /// </summary>
        public GetCountryParameter(Guid countryId)
        {
            this.CountryId = countryId;
        }

        public Guid CountryId { get; set; }

        public bool GetStates { get; set; }
    }
}
