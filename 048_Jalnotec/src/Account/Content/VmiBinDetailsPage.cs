/*
 * VMI bin details page type that derives from VmiPage and also implements IVmiContent, with
 * "ma-vmi-bin-details" as its default CSS class.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Account.Content
{
    public class VmiBinDetailsPage : VmiPage, IVmiContent, ICreatableContent
    {
        protected override string DefaultCssClass => "ma-vmi-bin-details";
    }
}
