namespace ASP
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.UI;
    using System.Web.WebPages;

    using Jalnotec.Admin.Extensions;
    using Jalnotec.Admin.Factories;
    using Jalnotec.Admin.FormBuilder.Models;
    using Jalnotec.Admin.Globalization;
    using Jalnotec.Admin.Helpers;
    using Jalnotec.Admin.Models;
    using Jalnotec.Admin.Web;
    using Jalnotec.Data.Definitions;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.WebFramework.Attributes;
    using Jalnotec.WebFramework.Mvc;

    using RazorGenerator.Mvc;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/Wizard.cshtml")]
    public class _Areas_Admin_Views_Data_Wizard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.EntityWizardViewModel>
    {
        public _Areas_Admin_Views_Data_Wizard_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"grid-block vertical wizard\"");

WriteAttribute("ng-controller", Tuple.Create(" ng-controller=\"", 143), Tuple.Create("\"", 209)
            
            #line 6 "..\..\Areas\Admin\Views\Data\Wizard.cshtml"
, Tuple.Create(Tuple.Create("", 159), Tuple.Create<System.Object, System.Int32>(Model.AngularController, 159), false)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create(" ", 188), Tuple.Create<System.Object, System.Int32>("as", 189), true)
, Tuple.Create(Tuple.Create(" ", 191), Tuple.Create<System.Object, System.Int32>("entityDetailsCtrl", 192), true)
);

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n     pluralized-entity-name=\"", 210), Tuple.Create("\"", 284)
            
            #line 7 "..\..\Areas\Admin\Views\Data\Wizard.cshtml"
, Tuple.Create(Tuple.Create("", 241), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName, 241), false)
            
            #line default
            #line hidden
);

WriteAttribute("potential-properties-for-parent-entity-id", Tuple.Create("\r\n     potential-properties-for-parent-entity-id=\"", 285), Tuple.Create("\"", 402)
            
            #line 8 "..\..\Areas\Admin\Views\Data\Wizard.cshtml"
, Tuple.Create(Tuple.Create("", 335), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PotentialPropertiesForParentEntityId, 335), false)
            
            #line default
            #line hidden
);

WriteAttribute("form-name", Tuple.Create("\r\n     form-name=\"", 403), Tuple.Create("\"", 444)
            
            #line 9 "..\..\Areas\Admin\Views\Data\Wizard.cshtml"
, Tuple.Create(Tuple.Create("", 421), Tuple.Create<System.Object, System.Int32>(Model.Wizard.Name, 421), false)
            
            #line default
            #line hidden
);

WriteAttribute("entity-name", Tuple.Create(" entity-name=\"", 445), Tuple.Create("\"", 492)
            
            #line 10 "..\..\Areas\Admin\Views\Data\Wizard.cshtml"
, Tuple.Create(Tuple.Create("", 459), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.Name, 459), false)
            
            #line default
            #line hidden
);

WriteAttribute("pluralized-names-for-parents", Tuple.Create("\r\n     pluralized-names-for-parents=\"", 493), Tuple.Create("\"", 567)
            
            #line 11 "..\..\Areas\Admin\Views\Data\Wizard.cshtml"
, Tuple.Create(Tuple.Create("", 530), Tuple.Create<System.Object, System.Int32>(Model.PluralizedNamesForParents, 530), false)
            
            #line default
            #line hidden
);

WriteLiteral(">\r\n\r\n    <div");

WriteLiteral(" ng-if=\"entityDetailsCtrl.isReady\"");

WriteLiteral(" class=\"grid-block vertical\"");

WriteAttribute("id", Tuple.Create(" id=\"", 643), Tuple.Create("\"", 687)
, Tuple.Create(Tuple.Create("", 648), Tuple.Create<System.Object, System.Int32>("tst_", 648), true)
            
            #line 14 "..\..\Areas\Admin\Views\Data\Wizard.cshtml"
, Tuple.Create(Tuple.Create("", 652), Tuple.Create<System.Object, System.Int32>(Model.Wizard.Name, 652), false)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 677), Tuple.Create<System.Object, System.Int32>("WizardPage", 677), true)
);

WriteLiteral(">\r\n");

            
            #line 15 "..\..\Areas\Admin\Views\Data\Wizard.cshtml"
        
            
            #line default
            #line hidden
WriteLiteral("        ");

            
            #line 15 "..\..\Areas\Admin\Views\Data\Wizard.cshtml"
   Write(Html.Partial("WizardHeading", Model));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 16 "..\..\Areas\Admin\Views\Data\Wizard.cshtml"
        
            
            #line default
            #line hidden
WriteLiteral("        ");

            
            #line 16 "..\..\Areas\Admin\Views\Data\Wizard.cshtml"
   Write(Html.Partial("Zone", FormBuilder.ZoneViewModel.Create(Model.Wizard, "Root")));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n</div>\r\n");

            
            #line 19 "..\..\Areas\Admin\Views\Data\Wizard.cshtml"
Write(Html.Partial("EditTranslations"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 20 "..\..\Areas\Admin\Views\Data\Wizard.cshtml"
Write(Html.Partial("EditColumns"));
        }
    }
}
#pragma warning restore 1591
