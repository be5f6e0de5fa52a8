/*
 * Content page type for a maintenance notice that always reports itself as excluded from
 * navigation, with header and footer hidden. Its AllowedParents attribute lists no types, and each
 * overridden setter discards the value, so these three flags cannot be changed.
 */
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    [AllowedParents()]
    public class MaintenancePage : AbstractPage, ICreatableContent
    {
        public override bool ExcludeFromNavigation
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override bool HideFooter
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override bool HideHeader
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
    }
}
