namespace Jalnotec.Rfq.Services.Dtos
{
    /// <summary>
    /// The enums that represent the RFQ calculation methods.
    /// </summary>
    public enum RfqCalculationMethod
    {
        /// <summary>
        /// Calculate by list price.
        /// </summary>
        List,
        
        /// <summary>
        /// Calculate by customer price.
        /// </summary>
        Customer,
        
        /// <summary>
        /// Calculate by margin.
        /// </summary>
        Margin
    }
}
