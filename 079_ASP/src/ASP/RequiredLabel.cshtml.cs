#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/RequiredLabel.cshtml")]
    public class _Areas_Admin_Views_Data_RequiredLabel_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel>
    {
        public _Areas_Admin_Views_Data_RequiredLabel_cshtml()
        {
        }
        public override void Execute()
        {

            if (Model.PropertyDefinition.IsRequired)
            {

                WriteLiteral("    <span");
                WriteLiteral(" class=\"required\"");
                WriteLiteral(">*</span>\r\n");
            }

        }
    }
}
#pragma warning restore 1591
