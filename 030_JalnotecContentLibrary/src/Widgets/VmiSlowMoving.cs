/*
 * Declares an empty widget type that adds no fields or behavior.
 */
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class VmiSlowMoving : ContentWidget
    {
    }
}
