namespace Jalnotec.Catalog.Services.Dtos
{
    public enum AvailabilityMessageType
    {
        /// <summary>
        /// NoMessage comes first, so a default or unset value shows no availability message.
        /// </summary>
        NoMessage,
        Available,
        OutOfStock,
        LowStock,

        /// <summary>
        /// The names the product pipes give: a product or unit with no availability, a variant
        /// parent whose variants' stock is mixed, one with a variant in stock, a warehouse that
        /// cannot supply.
        /// </summary>
        None = NoMessage,

        Unknown = NoMessage,

        InStock = Available,

        NotAvailable = OutOfStock,

        /// <summary>
        /// The cart line's: a plain message where the cart shows no stock, and one for inventory
        /// that could not be loaded.
        /// </summary>
        Information = LowStock + 1,

        Error
    }
}
