/*
 * Kinds of product-finder outcome; the members carry no explicit numbers, so FoundProduct is 0 and
 * UserDefined is 5.
 */
namespace JalnoTec.PunchOut.HttpHandlers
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
