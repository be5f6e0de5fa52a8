namespace Jalnotec.Core.Interfaces.Plugins.Pricing
{
    using ProtoBuf;

    /// <summary>
    /// The ProtoMember numbers are the wire identity of a cached PricingServiceResult.
    /// </summary>
    [ProtoContract]
    public class ProductPrice
    {
        [ProtoMember(1)]
        public virtual decimal BreakQty { get; set; }

        /// <summary>
        /// Base version always returns an empty string; override to show the break quantity.
        /// </summary>
        public virtual string BreakQtyDisplay
        {
            get
            {
                return string.Empty;
            }
        }

        [ProtoMember(2)]
        public virtual decimal Price { get; set; }

        [ProtoMember(3)]
        public virtual string PriceDisplay { get; set; }

        [ProtoMember(4)]
        public virtual decimal PriceWithVat { get; set; }

        [ProtoMember(5)]
        public virtual string PriceWithVatDisplay { get; set; }
    }
}
