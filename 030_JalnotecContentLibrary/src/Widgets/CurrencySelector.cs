/*
 * Currency selector widget that adds nothing beyond `ContentWidget`.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    public class CurrencySelector : ContentWidget
    {
    }
}
