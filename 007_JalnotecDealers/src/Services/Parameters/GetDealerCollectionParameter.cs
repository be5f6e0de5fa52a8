namespace Jalnotec.Dealers.Services.Parameters
{
    using Jalnotec.Core.Services;

    /// <summary>
    /// A zero radius, latitude or longitude takes the locations settings' value instead.
    /// </summary>
    public class GetDealerCollectionParameter : PagingParameterBase
    {
        public string Name { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public int Radius { get; set; }

        public bool UseDefaultLocation { get; set; }
    }
}
