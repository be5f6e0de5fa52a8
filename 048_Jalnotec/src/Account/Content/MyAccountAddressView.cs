/*
 * Address-book content widget that may only be placed on a MyAccountAddressPage; it declares no
 * fields.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Account.Content
{
    [AllowedParents(typeof(MyAccountAddressPage))]
    public class MyAccountAddressView : ContentWidget
    {
    }
}
