/*
 * Common base type for the VMI order pages; VmiOrdersIsAuthorizedFilter targets it.
 */
using Jalnotec.ContentLibrary.Pages;

namespace Jalnotec.Order.Content;

public abstract class VmiOrdersContentPage : ContentPage
{
}
