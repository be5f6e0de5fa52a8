/*
 * Common base type for the order pages; OrdersIsAuthorizedFilter targets it.
 */
using Jalnotec.ContentLibrary.Pages;

namespace Jalnotec.Order.Content;

public abstract class OrdersContentPage : ContentPage
{
}
