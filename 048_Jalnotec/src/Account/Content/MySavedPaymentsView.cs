/*
 * Saved-payments content widget that may only be placed on a MySavedPaymentsPage; it declares no
 * fields.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Account.Content
{
    [AllowedParents(typeof(MySavedPaymentsPage))]
    public class MySavedPaymentsView : ContentWidget
    {
    }
}
