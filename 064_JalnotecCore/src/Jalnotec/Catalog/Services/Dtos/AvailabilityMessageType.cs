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
        LowStock
    }
}
