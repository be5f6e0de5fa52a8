namespace ASP {
    using System;
    using System.Web;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using Jalnotec.Admin;
    using Jalnotec.Admin.ActionIntegration;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.Admin.FormBuilder.Models.FormBuilder;
    using Jalnotec.Admin.Helpers;
    using Jalnotec.Admin.Models;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Mvc;
    
    
    #line 1 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
    
    
    #line default
    #line hidden
    
    #line 2 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
    using Jalnotec.Admin.Models.Data;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
    using Jalnotec.Common.Extensions;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
    using Jalnotec.Core.ApplicationDictionary;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
    using Jalnotec.Core.Interfaces.ApplicationDictionary;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
    using Jalnotec.Core.Interfaces.Dependency;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
    using Jalnotec.Core.Interfaces.Plugins.Data;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
    using Newtonsoft.Json;
    
    #line default
    #line hidden
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0"), System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/Entity.cshtml")]
    public class _Areas_Admin_Views_Data_Entity_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<EntityViewModel> {
        public _Areas_Admin_Views_Data_Entity_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteAttribute("ng-controller", Tuple.Create(" ng-controller=\"", 130), Tuple.Create("\"", 196)
            
            #line 11 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
, Tuple.Create(Tuple.Create("", 146), Tuple.Create<System.Object, System.Int32>(Model.AngularController
            
            #line default
            #line hidden
, 146), false)
, Tuple.Create(Tuple.Create(" ", 175), Tuple.Create("as", 176), true)
, Tuple.Create(Tuple.Create(" ", 178), Tuple.Create("entityDetailsCtrl", 179), true)
);

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n     pluralized-entity-name=\"", 197), Tuple.Create("\"", 271)
            
            #line 12 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
, Tuple.Create(Tuple.Create("", 228), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName
            
            #line default
            #line hidden
, 228), false)
);

WriteAttribute("entity-id", Tuple.Create(" entity-id=\"", 272), Tuple.Create("\"", 298)
            
            #line 12 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
                                                           , Tuple.Create(Tuple.Create("", 284), Tuple.Create<System.Object, System.Int32>(Model.Id
            
            #line default
            #line hidden
, 284), false)
);

WriteAttribute("potential-properties-for-parent-entity-id", Tuple.Create("\r\n     potential-properties-for-parent-entity-id=\"", 299), Tuple.Create("\"", 416)
            
            #line 13 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
, Tuple.Create(Tuple.Create("", 349), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PotentialPropertiesForParentEntityId
            
            #line default
            #line hidden
, 349), false)
);

WriteAttribute("form-name", Tuple.Create("\r\n     form-name=\"", 417), Tuple.Create("\"", 456)
            
            #line 14 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
, Tuple.Create(Tuple.Create("", 435), Tuple.Create<System.Object, System.Int32>(Model.Form.Name
            
            #line default
            #line hidden
, 435), false)
);

WriteAttribute("entity-name", Tuple.Create(" entity-name=\"", 457), Tuple.Create("\"", 504)
            
            #line 14 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
                 , Tuple.Create(Tuple.Create("", 471), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.Name
            
            #line default
            #line hidden
, 471), false)
);

WriteAttribute("pluralized-names-for-parents", Tuple.Create("\r\n     pluralized-names-for-parents=\"", 505), Tuple.Create("\"", 579)
            
            #line 15 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
, Tuple.Create(Tuple.Create("", 542), Tuple.Create<System.Object, System.Int32>(Model.PluralizedNamesForParents
            
            #line default
            #line hidden
, 542), false)
);

WriteLiteral(">\r\n\r\n    <div");

WriteLiteral(" ng-if=\"entityDetailsCtrl.isReady\"");

WriteLiteral(" class=\"grid-block vertical\"");

WriteAttribute("id", Tuple.Create(" id=\"", 655), Tuple.Create("\"", 695)
, Tuple.Create(Tuple.Create("", 660), Tuple.Create("tst_", 660), true)
            
            #line 17 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
, Tuple.Create(Tuple.Create("", 664), Tuple.Create<System.Object, System.Int32>(Model.Form.Name
            
            #line default
            #line hidden
, 664), false)
, Tuple.Create(Tuple.Create("", 687), Tuple.Create("EditPage", 687), true)
);

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 18 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
   Write(Html.Partial("EntityHeading", Model));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 20 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
   Write(Html.Partial("Zone", Jalnotec.Admin.FormBuilder.Models.FormBuilder.ZoneViewModel.Create(Model.Form, "Root")));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n    <div");

WriteLiteral(" ng-show=\"!entityDetailsCtrl.isReady\"");

WriteLiteral(" class=\"loader-overlay\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"loader-bg\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"loader loader-content-area\"");

WriteLiteral("></div>\r\n        </div>\r\n    </div>\r\n</div>\r\n");

            
            #line 27 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
Write(Html.Partial("EditTranslations"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 28 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
Write(Html.Partial("EditColumns"));

            
            #line default
            #line hidden
            
            #line 28 "..\..\Areas\Admin\Views\Data\Entity.cshtml"
                             
        }
    }
}
#pragma warning restore 1591
