/*
 * Shipping package size and weight. A new package defaults to 15 for length, width and height and
 * to type code "02", with weight left at zero.
 */
namespace Jalnotec.Core.Plugins.Shipping
{
    public class Package
    {
        public Package()
        {
            this.Height = 15;
            this.Width = 15;
            this.Length = 15;
            this.Type = "02";
        }

        public string Type { get; set; }

        public decimal Length { get; set; }

        public decimal Width { get; set; }

        public decimal Height { get; set; }

        public decimal Weight { get; set; }
    }
}
