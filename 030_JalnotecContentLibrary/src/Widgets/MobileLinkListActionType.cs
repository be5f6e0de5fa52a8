/*
 * Lists the actions a mobile link list entry can perform.
 * MobileLinkListActionDropDownContentFieldAttribute turns each member into a drop-down choice,
 * sorted by name. The Display names give labels with spaces; other members are split by
 * SplitCamelCase.
 */
using System.ComponentModel.DataAnnotations;

namespace Jalnotec.ContentLibrary.Widgets
{
    public enum MobileLinkListActionType
    {
        Categories,
        [System.ComponentModel.DataAnnotations.Display(Name = "Quick Order")]
        QuickOrder,
        Brands,
        Search,
        [System.ComponentModel.DataAnnotations.Display(Name = "Order History")]
        OrderHistory,
        [System.ComponentModel.DataAnnotations.Display(Name = "Order Approval")]
        OrderApproval,
        Lists,
        [System.ComponentModel.DataAnnotations.Display(Name = "Saved Orders")]
        SavedOrders,
        [System.ComponentModel.DataAnnotations.Display(Name = "Change Customer")]
        ChangeCustomer,
        /// <summary>
        /// This member is removed from the choices on the mobile shop page.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "View Account on Website")]
        ViewAccountOnWebsite,
        Settings,
        [System.ComponentModel.DataAnnotations.Display(Name = "Sign Out")]
        SignOut,
        Locations,
        [System.ComponentModel.DataAnnotations.Display(Name = "Saved Payments")]
        SavedPayments,
        Invoices,
        /// <summary>
        /// The label reads "Request for Quote" although the member is Quotes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Request for Quote")]
        Quotes,
        [System.ComponentModel.DataAnnotations.Display(Name = "Vendor Managed Inventory")]
        VendorManagedInventory,
        Custom,
    }
}
