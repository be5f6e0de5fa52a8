#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Security;
    using System.Security.Permissions;
    using System.Security.Policy;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Configuration;
    using System.Web.DynamicData;
    using System.Web.Hosting;
    using System.Web.HtmlControls;
    using System.Web.Management;
    using System.Web.Mobile;
    using System.Web.Mvc.Html;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.MobileControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Jalnotec.WebFramework.Mvc;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/EntityHeading.cshtml")]
    public class _Areas_Admin_Views_Data_EntityHeading_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.EntityViewModel>
    {
        public System.Web.WebPages.HelperResult UnsavedChangesModal(string id, string saveMethod, string discardMethod) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <div");

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 6976), Tuple.Create("\"", 7026)
, Tuple.Create(Tuple.Create("", 6984), Tuple.Create("tst_modal_unsavedChanges_", 6984), true)
, Tuple.Create(Tuple.Create("", 7009), Tuple.Create<System.Object, System.Int32>(id
, 7009), false)
, Tuple.Create(Tuple.Create(" ", 7012), Tuple.Create("modal--medium", 7013), true));

WriteLiteralTo(__razor_helper_writer, " zf-modal");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 7036), Tuple.Create("\"", 7044)
, Tuple.Create(Tuple.Create("", 7041), Tuple.Create<System.Object, System.Int32>(id
, 7041), false)
);

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-header\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <h4");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-title text-center\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("You have unsaved changes"));

WriteLiteralTo(__razor_helper_writer, ".</h4>\r\n        </div>\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-footer\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <button zf-close");

WriteLiteralTo(__razor_helper_writer, " class=\"button tertiary float-left\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Cancel"));

WriteLiteralTo(__razor_helper_writer, "</button>\r\n            <button");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 7330), Tuple.Create("\"", 7369)
, Tuple.Create(Tuple.Create("", 7335), Tuple.Create("tst_unsavedChangesModal_", 7335), true)
, Tuple.Create(Tuple.Create("", 7359), Tuple.Create<System.Object, System.Int32>(id
, 7359), false)
, Tuple.Create(Tuple.Create("", 7364), Tuple.Create("_save", 7364), true)
);

WriteAttributeTo(__razor_helper_writer, "ng-click", Tuple.Create(" ng-click=\"", 7370), Tuple.Create("\"", 7410)
, Tuple.Create(Tuple.Create("", 7381), Tuple.Create("entityDetailsCtrl.", 7381), true)
, Tuple.Create(Tuple.Create("", 7399), Tuple.Create<System.Object, System.Int32>(saveMethod
, 7399), false)
);

WriteLiteralTo(__razor_helper_writer, " class=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Save Changes"));

WriteLiteralTo(__razor_helper_writer, "</button>\r\n            <button");

WriteAttributeTo(__razor_helper_writer, "ng-click", Tuple.Create(" ng-click=\"", 7476), Tuple.Create("\"", 7519)
, Tuple.Create(Tuple.Create("", 7487), Tuple.Create("entityDetailsCtrl.", 7487), true)
, Tuple.Create(Tuple.Create("", 7505), Tuple.Create<System.Object, System.Int32>(discardMethod
, 7505), false)
);

WriteLiteralTo(__razor_helper_writer, " class=\"button secondary\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Discard Changes"));

WriteLiteralTo(__razor_helper_writer, "</button>\r\n        </div>\r\n    </div>\r\n");

});

}

        public override void Execute()
        {
WriteLiteral("\r\n");


    var deleteAdminActionTitle = TS("Delete");

WriteLiteral("\r\n<div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(" id=\"EntityHeadingTitleBar\"");

WriteLiteral(">\r\n    <h1");

WriteLiteral(" class=\"title left\"");

WriteLiteral(">\r\n        <a");

WriteLiteral(" class=\"form-title__back-to-parent button-icon button\"");

WriteLiteral(" ng-show=\"entityDetailsCtrl.parentUrl\"");

WriteLiteral(" ng-href=\"/admin{{entityDetailsCtrl.parentUrl}}\"");

WriteLiteral("><span");

WriteLiteral(" class=\"fa-light fa-arrow-left\"");

WriteLiteral("></span></a>\r\n\r\n        <span");

WriteLiteral(" class=\"title__label\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" ng-if=\"entityDetailsCtrl.isNew\"");

WriteLiteral(">");


                Write(string.Format(TS("New {0}"), Model.EntityDefinition.Label));

            
WriteLiteral("</span>\r\n            <span");

WriteLiteral(" ng-if=\"!entityDetailsCtrl.isNew\"");

WriteLiteral(">{{::entityDetailsCtrl.displayName}}</span>\r\n        </span>\r\n\r\n        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(" ng-if=\"!entityDetailsCtrl.isNew\"");

WriteLiteral(" zf-open=\"entityInfoModal\"");

WriteLiteral(">\r\n            <i");

WriteLiteral(" class=\"fa-light fa-circle-question\"");

WriteLiteral("></i>\r\n        </a>\r\n    </h1>\r\n    <span");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n");


            if (Model.Form.AllowDelete && Model.EntityDefinition.CanDelete)
            {
WriteLiteral("            <a");

WriteLiteral(" id=\"tst_deleteEntity\"");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(" href=\"\"");

WriteAttribute("title", Tuple.Create(" title=\"", 1113), Tuple.Create("\"", 1132)
, Tuple.Create(Tuple.Create("", 1121), Tuple.Create<System.Object, System.Int32>(deleteAdminActionTitle
, 1121), false)
);

WriteLiteral(" ng-click=\"entityDetailsCtrl.showDeleteConfirmation();\"");

WriteLiteral(" ng-show=\"entityDetailsCtrl.canDeleteInstance()\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"fa-light fa-trash-can\"");

WriteAttribute("title", Tuple.Create(" title=\"", 1287), Tuple.Create("\"", 1306)
, Tuple.Create(Tuple.Create("", 1295), Tuple.Create<System.Object, System.Int32>(deleteAdminActionTitle
, 1295), false)
);

WriteLiteral("></i>\r\n            </a>\r\n");


            }

WriteLiteral("        ");


            var moreActions = Model.Actions
                .Where(o => o.PermissionType == Jalnotec.Data.Entities.AdminActionPermissionType.Anyone &&
                  (o.ViewType == Jalnotec.Admin.AdminActions.AdminActionViewType.Entity || o.ViewType == Jalnotec.Admin.AdminActions.AdminActionViewType.EntityColumnDetail))
                .ToList();
            

WriteLiteral("\r\n");


            if (moreActions.Any())
            {
WriteLiteral("            <a");

WriteLiteral(" id=\"tst_adminActions_open\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(" isa-popup-toggle=\"moreOptionsPopup\"");

WriteLiteral(" ng-if=\"!entityDetailsCtrl.isNew && !entityDetailsCtrl.hideMenu\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"fa-solid fa-ellipsis\"");

WriteLiteral("></i>\r\n            </a>\r\n");

WriteLiteral("            <isa-popup");

WriteLiteral(" id=\"moreOptionsPopup\"");

WriteLiteral(" target-offset=\"12px -1px\"");

WriteLiteral(" close-on-click=\"true\"");

WriteLiteral(">\r\n                <ul");

WriteLiteral(" class=\"menu-action-list\"");

WriteLiteral(">\r\n");


                    foreach (var action in moreActions)
                    {
WriteLiteral("                        <li ");


                         if (!action.ShowExpression.IsBlank())
                        {

                                {
WriteLiteral(" ");
WriteLiteral("ng-show=\"");

Write(action.ShowExpression);

WriteLiteral("\"");

WriteLiteral(" ");
}
                        }

WriteLiteral(">\r\n");


                            string callMethod = action.AngularDirective.IsBlank() ? "callAction" : "callCustomAction";
                            callMethod = "entityDetailsCtrl." + callMethod + "('" + action.Name + "')";
                        

WriteLiteral("\r\n\r\n                            <a");

WriteAttribute("id", Tuple.Create(" id=\"", 2597), Tuple.Create("\"", 2660)
, Tuple.Create(Tuple.Create("", 2602), Tuple.Create("tst_adminActions_", 2602), true)
, Tuple.Create(Tuple.Create("", 2619), Tuple.Create<System.Object, System.Int32>(action.AdminAction.GetType().Name
, 2619), false)
);

WriteLiteral(" isa-popup-toggle=\"moreOptionsPopup\"");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"#\"");

WriteAttribute("ng-click", Tuple.Create(" ng-click=\"", 2739), Tuple.Create("\"", 2766)
, Tuple.Create(Tuple.Create("", 2750), Tuple.Create<System.Object, System.Int32>(callMethod
, 2750), false)
);

WriteLiteral(">");

Write(TS(action.Label));

WriteLiteral("</a>\r\n\r\n");


                             if (!action.ToolTip.IsBlank())
                            {
WriteLiteral("                                <i");

WriteLiteral(" class=\"fa-light fa-circle-question\"");

WriteAttribute("title", Tuple.Create(" title=\"", 2965), Tuple.Create("\"", 2993)
, Tuple.Create(Tuple.Create("", 2973), Tuple.Create<System.Object, System.Int32>(action.ToolTip
, 2973), false)
);

WriteLiteral("></i>\r\n");


                            }

WriteLiteral("                        </li>\r\n");


                    }

WriteLiteral("                </ul>\r\n            </isa-popup>\r\n");


            }

WriteLiteral("\r\n        <span");

WriteLiteral(" ng-if=\"::entityDetailsCtrl.isMultiEditMode\"");

WriteLiteral(" class=\"multiedit-pager\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(" ng-show=\"entityDetailsCtrl.multiEditIndex > 1\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.previousEntity()\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"fa-light fa-arrow-left\"");

WriteLiteral(" title=\"Previous Record\"");

WriteLiteral("></i>\r\n            </a>\r\n            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"entityDetailsCtrl.multiEditIndex\"");

WriteLiteral(" ng-change=\"entityDetailsCtrl.navigateToEntity()\"");

WriteLiteral(" ng-model-options=\"{ debounce: 500 }\"");

WriteLiteral(" />\r\n            <span>&nbsp;of&nbsp;</span>\r\n            <span>{{::entityDetailsCtrl.multiEditIds.length}}</span>\r\n            <a");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(" ng-show=\"entityDetailsCtrl.multiEditIndex < entityDetailsCtrl.multiEditIds.length\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.nextEntity()\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"fa-light fa-arrow-right\"");

WriteLiteral(" title=\"Next Record\"");

WriteLiteral("></i>\r\n            </a>\r\n        </span>\r\n\r\n        <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" id=\"tst_entityHeadingTitleBar_backButton\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.cancel();\"");

WriteLiteral(" ng-if=\"!entityDetailsCtrl.isMultiEditMode\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-arrow-left\"");

WriteLiteral("></i> ");

Write(TS("Back"));

WriteLiteral("</a>\r\n        <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.clear();\"");

WriteLiteral(" ng-if=\"!entityDetailsCtrl.isMultiEditMode && entityDetailsCtrl.isModelDirty\"");

WriteLiteral(">");

Write(TS("Cancel"));

WriteLiteral("</a>\r\n        <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.clear();\"");

WriteLiteral(" ng-if=\"entityDetailsCtrl.isMultiEditMode && entityDetailsCtrl.isModelDirty\"");

WriteLiteral(">");

Write(TS("Clear"));

WriteLiteral("</a>\r\n        <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"button secondary\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.cancel();\"");

WriteLiteral(" ng-if=\"entityDetailsCtrl.isMultiEditMode\"");

WriteLiteral(">");

Write(TS("Done"));

WriteLiteral("</a>\r\n");


            if (Model.EntityDefinition.CanEdit && !Model.Form.ReadOnly)
            {
WriteLiteral("            <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" id=\"tst_saveEntity\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.save();\"");

WriteLiteral(" ng-disabled=\"!entityDetailsCtrl.isModelDirty\"");

WriteLiteral(" ng-show=\"!entityDetailsCtrl.isMultiEditMode\"");

WriteLiteral(">");

Write(TS("Save"));

WriteLiteral("</a>\r\n");

WriteLiteral("            <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.saveAndNext();\"");

WriteLiteral(" ng-disabled=\"!entityDetailsCtrl.isModelDirty\"");

WriteLiteral(" ng-show=\"entityDetailsCtrl.isMultiEditMode\"");

WriteLiteral(">");

Write(TS("Save and Next"));

WriteLiteral("</a>\r\n");

WriteLiteral("            <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.saveAndAddAnother();\"");

WriteLiteral(" ng-disabled=\"!entityDetailsCtrl.isModelDirty\"");

WriteLiteral(" ng-show=\"entityDetailsCtrl.isNew\"");

WriteLiteral(">");

Write(TS("Save & Add New"));

WriteLiteral("</a>\r\n");


            }

WriteLiteral("        ");


            if (!Model.Form.DetailsCustomHeadingButtons.IsBlank())
            {
                Write(Html.Raw(Model.Form.DetailsCustomHeadingButtons));
            }

WriteLiteral("    </span>\r\n</div>\r\n\r\n");


    if (!Model.DetailsCustomBarContent.IsBlank())
    {
WriteLiteral("    <div");

WriteLiteral(" class=\"title-bar title-bar--custom\"");

WriteLiteral(" ");

Write(Html.Raw(Model.DetailsCustomBarHtmlAttributes.Aggregate("", (current, attribute) => current + " " + attribute.Key + "=\"" + attribute.Value + "\"")));

WriteLiteral(">");

Write(Html.Raw(Model.DetailsCustomBarContent));

WriteLiteral("</div>\r\n");


    }

    if (!Model.DetailsCustomSecondaryBarContent.IsBlank())
    {
WriteLiteral("    <div");

WriteLiteral(" id=\"tst_customerAddressFieldDetails_stateMessage\"");

WriteLiteral(" class=\"title-bar title-bar--custom\"");

WriteLiteral(" ");

Write(Html.Raw(Model.DetailsCustomSecondaryBarHtmlAttributes.Aggregate("", (current, attribute) => current + " " + attribute.Key + "=\"" + attribute.Value + "\"")));

WriteLiteral(">");

Write(Html.Raw(Model.DetailsCustomSecondaryBarContent));

WriteLiteral("</div>\r\n");


    }

WriteLiteral("\r\n");

Write(Html.Partial("EntityInfoModal"));

WriteLiteral("\r\n\r\n<div>\r\n");


    foreach (var directive in moreActions.Where(o => !o.AngularDirective.IsBlank()).Select(o => o.AngularDirective).Distinct())
    {
WriteLiteral("        ");

WriteLiteral("<");

Write(directive);

WriteLiteral("></");

Write(directive);

WriteLiteral(">\r\n");


    }

WriteLiteral("</div>\r\n\r\n");

WriteLiteral("\r\n");

Write(UnsavedChangesModal("cancelConfirmation", "save(entityDetailsCtrl.returnToList)", "returnToList()"));

WriteLiteral("\r\n");

Write(UnsavedChangesModal("navigateAwayConfirmation", "save(entityDetailsCtrl.continueNavigation)", "continueNavigation()"));

WriteLiteral("\r\n");

Write(UnsavedChangesModal("switchTabsConfirmation", "saveAndChangeTab()", "discard()"));

WriteLiteral("\r\n\r\n");

Write(Html.Partial("DetailsModal"));

        }
    }
}
#pragma warning restore 1591
