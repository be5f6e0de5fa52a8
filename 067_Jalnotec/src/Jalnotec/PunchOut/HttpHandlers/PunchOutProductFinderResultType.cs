/*
 * Ways a product lookup for a request item can turn out, including not found.
 */
namespace Jalnotec.PunchOut.HttpHandlers
{
    public enum PunchOutProductFinderResultType
    {
        FoundProduct,
        CustomerProduct,
        ManufacturerProduct,
        Substituted,
        NotFound,
        UserDefined
    }
}
