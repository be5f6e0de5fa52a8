using Jalnotec.Common.Attributes;

namespace Jalnotec.Data.Entities
{
    public enum CmsType
    {
        Classic = 0,
        Spire = 1,
        Headless = 2,

        /// <summary>
        /// Only the named role is allowed to use this value.
        /// </summary>
        [EnumAuthorize(AllowedRoles = new[] { "BRARETIA_System" })]
        Internal = 3,

        // A site whose pages are its own Razor views under /Extensions (082's PdfViewProvider).
        Razor = 4,
    }
}
