/*
 * Content widget for account creation that may only be placed on a CreateAccountPage; it declares
 * no fields of its own.
 */
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Account.Content
{
    [AllowedParents(typeof(CreateAccountPage))]
    public class CreateAccountView : ContentWidget
    {
    }
}
