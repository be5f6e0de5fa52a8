/*
 * A content widget that declares no fields or members of its own.
 */
using Jalnotec.Core.Plugins.Content;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class LanguageSelector : ContentWidget
    {
    }
}
