#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Linq;
    using System.Web.Mvc.Html;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/PropertyFormField.cshtml")]
    public class _Areas_Admin_Views_Data_PropertyFormField_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel>
    {
        public _Areas_Admin_Views_Data_PropertyFormField_cshtml()
        {
        }
        public override void Execute()
        {
            
            if (Model.ControlType != null && Model.PropertyDefinition.IsHidden == false) 
            {
                WriteLiteral("    <div");
                WriteAttribute("id", Tuple.Create(" id=\"", 172), Tuple.Create("\"", 269)
                , Tuple.Create(Tuple.Create("", 177), Tuple.Create<System.Object, System.Int32>(Model.PropertyDefinition.EntityDefinition.Name
                , 177), false)
                , Tuple.Create(Tuple.Create("", 231), Tuple.Create("_", 231), true)
                , Tuple.Create(Tuple.Create("", 232), Tuple.Create<System.Object, System.Int32>(Model.PropertyDefinition.Name
                , 232), false)
                );
                WriteAttribute("class", Tuple.Create(" class=\"", 270), Tuple.Create("\"", 458)
                , Tuple.Create(Tuple.Create("", 278), Tuple.Create<System.Object, System.Int32>(Model.ControlType.GetType() == typeof(Jalnotec.Admin.ControlTypes.ChildCollectionGridControl) || Model.ControlType.GetType() == typeof(Jalnotec.Admin.ControlTypes.DocumentCollectionGridControl) ? "grid-block" : ""
                , 278), false)
                , Tuple.Create(Tuple.Create(" ", 448), Tuple.Create("flex-none", 449), true)
                );
                WriteLiteral("\r\n        ");
                Write(Html.Raw(Model.HtmlTagAttributes.Aggregate("", (current, attribute) => current + " " + attribute.Key + "=\"" + attribute.Value + "\"")));
                WriteLiteral(">\r\n");
                WriteLiteral("        ");
                Write(Html.Partial("/Areas/Admin/Views/Data/ControlTypes/" + Model.ControlType.ViewName + ".cshtml"));
                WriteLiteral("\r\n    </div>\r\n");
            }
        }
    }
}
#pragma warning restore 1591
