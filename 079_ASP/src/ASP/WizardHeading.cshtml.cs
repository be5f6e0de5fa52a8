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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/WizardHeading.cshtml")]
    public class _Areas_Admin_Views_Data_WizardHeading_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.EntityWizardViewModel>
    {
public System.Web.WebPages.HelperResult UnsavedChangesModal(string id, string discardMethod) {
return new System.Web.WebPages.HelperResult(__razor_helper_writer => {

WriteLiteralTo(__razor_helper_writer, "    <div");

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 1190), Tuple.Create("\"", 1240)
, Tuple.Create(Tuple.Create("", 1198), Tuple.Create<System.Object, System.Int32>("tst_modal_unsavedChanges_", 1198), true)
            
            #line 5 "..\..\Areas\Admin\Views\Data\WizardHeading.cshtml"
, Tuple.Create(Tuple.Create("", 1223), Tuple.Create<System.Object, System.Int32>(id, 1223), false)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create(" ", 1226), Tuple.Create<System.Object, System.Int32>("modal--medium", 1227), true)
);

WriteLiteralTo(__razor_helper_writer, " zf-modal");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 1250), Tuple.Create("\"", 1258)
            
            #line 5 "..\..\Areas\Admin\Views\Data\WizardHeading.cshtml"
, Tuple.Create(Tuple.Create("", 1255), Tuple.Create<System.Object, System.Int32>(id, 1255), false)
            
            #line default
            #line hidden
);

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-header\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <h4");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-title text-center\"");

WriteLiteralTo(__razor_helper_writer, ">You have unsaved changes.</h4>\r\n        </div>\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-footer\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <button zf-close");

WriteLiteralTo(__razor_helper_writer, " class=\"button tertiary float-left\"");

WriteLiteralTo(__razor_helper_writer, ">Cancel</button>\r\n            <button");

WriteAttributeTo(__razor_helper_writer, "ng-click", Tuple.Create(" ng-click=\"", 1530), Tuple.Create("\"", 1573)
, Tuple.Create(Tuple.Create("", 1541), Tuple.Create<System.Object, System.Int32>("entityDetailsCtrl.", 1541), true)
            
            #line 7 "..\..\Areas\Admin\Views\Data\WizardHeading.cshtml"
, Tuple.Create(Tuple.Create("", 1559), Tuple.Create<System.Object, System.Int32>(discardMethod, 1559), false)
            
            #line default
            #line hidden
);

WriteLiteralTo(__razor_helper_writer, " class=\"button secondary\"");

WriteLiteralTo(__razor_helper_writer, ">Discard Changes</button>\r\n        </div>\r\n    </div>\r\n");
}
);
}

        public _Areas_Admin_Views_Data_WizardHeading_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(" id=\"WizardHeadingTitleBar\"");

WriteLiteral(">\r\n    <h1");

WriteLiteral(" class=\"title left\"");

WriteLiteral(">\r\n        <a");

WriteLiteral(" class=\"form-title__back-to-parent button-icon button\"");

WriteLiteral(" ng-show=\"entityDetailsCtrl.parentUrl\"");

WriteLiteral(" ng-href=\"/admin{{entityDetailsCtrl.parentUrl}}\"");

WriteLiteral("><span");

WriteLiteral(" class=\"fa-light fa-arrow-left\"");

WriteLiteral("></span></a>\r\n        <span");

WriteLiteral(" class=\"title__label\"");

WriteLiteral(">\r\n            <span>New ");

            
            #line 12 "..\..\Areas\Admin\Views\Data\WizardHeading.cshtml"
                Write(Model.EntityDefinition.Label);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n        </span>\r\n    </h1>\r\n    <span");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n        <a");

WriteLiteral(" id=\"tst_wizard_cancel\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.cancel();\"");

WriteLiteral(">Cancel</a>\r\n        <a");

WriteLiteral(" id=\"tst_wizard_nextTab\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"button first\"");

WriteLiteral(" ng-class=\"entityDetailsCtrl.isContinueDisabled() ? \'tst_disabled\' : \'\'\"");

WriteLiteral(" ng-disabled=\"entityDetailsCtrl.isContinueDisabled();\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.nextTab();\"");

WriteLiteral(" ng-if=\"!entityDetailsCtrl.isLastTab();\"");

WriteLiteral(">Continue</a>\r\n        <a");

WriteLiteral(" id=\"tst_saveEntity\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"button first\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.save();\"");

WriteLiteral(" ng-if=\"entityDetailsCtrl.isLastTab();\"");

WriteLiteral(">Save</a>\r\n    </span>\r\n</div>\r\n\r\n");

WriteLiteral("\r\n");

            
            #line 23 "..\..\Areas\Admin\Views\Data\WizardHeading.cshtml"
Write(UnsavedChangesModal("cancelConfirmation", "cancelFinish()"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 24 "..\..\Areas\Admin\Views\Data\WizardHeading.cshtml"
Write(UnsavedChangesModal("switchTabsConfirmation", "discard()"));

        }
    }
}
#pragma warning restore 1591
