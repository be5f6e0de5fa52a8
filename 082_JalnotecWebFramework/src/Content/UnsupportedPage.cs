/*
 * Page type with no members of its own; everything is inherited from AbstractPage.
 */
using Jalnotec.Core.Plugins.Content;

namespace Jalnotec.WebFramework.Content
{
    public class UnsupportedPage : AbstractPage
    {
    }
}
