/*
 * Holds string names of pricing service dependencies; only ListPrice's value contains a space.
 */
namespace Jalnotec.Core.Plugins.Pricing
{
    public static class PricingServiceDependency
    {
        public const string ListPrice = "List Price";
        public const string RealTime = "RealTime";
        public const string Generic = "Generic";
        public const string Rfq = "Rfq";
        public const string Sx = "Sx";
    }
}
