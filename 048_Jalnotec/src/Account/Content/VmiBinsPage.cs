/*
 * Page type for VMI bins with the default CSS class ma-vmi-bins. Unlike the location pages, it
 * derives from VmiPage.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class VmiBinsPage : VmiPage, IVmiContent, ICreatableContent
    {
        protected override string DefaultCssClass
        {
            get
            {
                return "ma-vmi-bins";
            }
        }
    }
}
