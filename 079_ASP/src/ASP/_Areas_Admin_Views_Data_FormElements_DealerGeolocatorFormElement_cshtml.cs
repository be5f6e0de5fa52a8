#pragma warning disable 1591

namespace ASP
{
    using System;
    
    #line 1 "..\..\Areas\Admin\Views\Data\FormElements\DealerGeolocatorFormElement.cshtml"

#line default
#line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/FormElements/DealerGeolocatorFormElement.cshtml")]
    public class _Areas_Admin_Views_Data_FormElements_DealerGeolocatorFormElement_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.FormBuilder.Elements.DealerGeolocatorFormElement>
    {
        public _Areas_Admin_Views_Data_FormElements_DealerGeolocatorFormElement_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<isa-dealer-geolocator");

WriteLiteral(" model=\"entityDetailsCtrl.model\"");

WriteAttribute("button-label", Tuple.Create(" button-label=\"", 126), Tuple.Create("\"", 164)
            
            #line 1 "..\..\Areas\Admin\Views\Data\FormElements\DealerGeolocatorFormElement.cshtml"
, Tuple.Create(Tuple.Create("", 141), Tuple.Create<System.Object, System.Int32>(Model.ButtonLabel
            
            #line default
            #line hidden
, 141), false)
);

WriteLiteral(" entity-definition=\"entityDetailsCtrl.entityDefinition\"");

WriteLiteral(">\r\n\r\n</isa-dealer-geolocator>");

        }
    }
}
#pragma warning restore 1591
