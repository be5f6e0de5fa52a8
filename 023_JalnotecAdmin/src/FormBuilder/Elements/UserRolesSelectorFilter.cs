/*
 * Filter choices for a user roles selector: all, admin or storefront roles.
 */
namespace Jalnotec.Admin.FormBuilder.Elements
{
    public enum UserRolesSelectorFilter
    {
        All,

        Admin,

        Storefront
    }
}
