/*
 * Input for one country: the constructor takes the required id, and GetStates can be set
 * afterwards.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Parameters
{
    public class GetCountryParameter : ParameterBase
    {
        public GetCountryParameter(Guid countryId)
        {
            this.CountryId = countryId;
        }

        public Guid CountryId { get; set; }

        public bool GetStates { get; set; }
    }
}
