namespace Jalnotec.Dealers.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// Query-string shape of the dealer search; mapped by name to GetDealerCollectionParameter.
    /// </summary>
    public class DealerCollectionParameter : BaseParameter
    {
        public string Name { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public int Radius { get; set; }

        public bool UseDefaultLocation { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }
    }
}
