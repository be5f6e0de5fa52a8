namespace Jalnotec.WebFramework.Content.Services
{
    /// <summary>
    /// Selects which property a content tree filter term matches on: status, language, device or
    /// customer segment.
    /// </summary>
    public enum TreeFilterSearchType
    {
        /// <summary>
        /// The status
        /// </summary>
        Status,

        /// <summary>
        /// The language
        /// </summary>
        Language,

        /// <summary>
        /// The device
        /// </summary>
        Device,

        /// <summary>
        /// The customer segment
        /// </summary>
        CustomerSegment
    }
}
