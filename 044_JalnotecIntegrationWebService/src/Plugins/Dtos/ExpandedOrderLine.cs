namespace Jalnotec.Integration.WebService.PlugIns.Dtos
{
    using Jalnotec.Data.Entities;

    /// <summary>An abandoned cart's line as its reminder email shows it: the line, its product and that product's primary image.</summary>
    public class ExpandedOrderLine
    {
        public OrderLine OrderLine { get; set; }

        public Product Product { get; set; }

        public ProductImage PrimaryImage { get; set; }
    }
}
