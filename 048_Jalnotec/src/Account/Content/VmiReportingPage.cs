/*
 * Page type for VMI reporting with the default CSS class ma-vmi-reporting. It derives from
 * VmiPage, like the bins page.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class VmiReportingPage : VmiPage, IVmiContent, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get
            {
                return "ma-vmi-reporting";
            }
        }
    }
}
