/*
 * Navigation menu tag variant registered as "accountNavigationMenuTag" that targets the "My
 * Account" page and emits no surrounding wrapper markup.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    public class AccountNavigationMenuTag : NavigationMenuTag
    {
        protected override string SurroundWith
        {
            get
            {
                return string.Empty;
            }
        }

        protected override string NameOfTag
        {
            get
            {
                return "accountNavigationMenuTag";
            }
        }

        protected override string PageName
        {
            get
            {
                return "My Account";
            }
        }
    }
}
