namespace ASP
{
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/AceEditor.cshtml")]
    public class _Areas_Admin_Views_Directives_AceEditor_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Directives_AceEditor_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"ace-editor__wrap grid-block vertical\"");

WriteLiteral(">\r\n    <input");

WriteLiteral(" class=\"ace-editor__file-input\"");

WriteLiteral(" type=\"file\"");

WriteLiteral(" name=\"uploadResource\"");

WriteLiteral(" id=\"uploadResource\"");

WriteLiteral(" accept=\".css,.scss,.js,.ts,.htm,.html;.cshtml\"");

WriteLiteral(" />\r\n\r\n    <a");

WriteLiteral(" ng-hide=\"vm.readOnly\"");

WriteLiteral(" class=\"button button-icon ace-editor__upload-icon\"");

WriteLiteral(" title=\"Upload File\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(">\r\n        <i");

WriteLiteral(" class=\"fa-light fa-upload\"");

WriteLiteral("></i>\r\n    </a>\r\n\r\n    <a");

WriteLiteral(" ng-hide=\"vm.readOnly\"");

WriteLiteral(" class=\"button button-icon ace-editor__edit-icon\"");

WriteLiteral(" title=\"Options\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" isa-popup-toggle=\"aceEditorOptionsPopup-{{$id}}\"");

WriteLiteral(">\r\n        <i");

WriteLiteral(" class=\"fa-solid fa-ellipsis\"");

WriteLiteral("></i>\r\n    </a>\r\n\r\n    <isa-popup");

WriteLiteral(" id=\"aceEditorOptionsPopup-{{$id}}\"");

WriteLiteral(" target-offset=\"10px -10px\"");

WriteLiteral(" close-on-click=\"false\"");

WriteLiteral(">\r\n        <ul");

WriteLiteral(" class=\"menu-action-list\"");

WriteLiteral(">\r\n            <li");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" id=\"aceEditorOptionsPopup-vimMode-{{$id}}\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.vimMode\"");

WriteLiteral(" />\r\n                <label");

WriteLiteral(" for=\"aceEditorOptionsPopup-vimMode-{{$id}}\"");

WriteLiteral(">Vim Mode</label>\r\n            </li>\r\n        </ul>\r\n    </isa-popup>\r\n\r\n    <d" +
"iv");

WriteLiteral(" class=\"ace-editor\"");

WriteLiteral(" ng-model=\"vm.content\"");

WriteLiteral(" ui-ace=\"{\r\n        theme: \'twilight\',\r\n        onLoad: aceLoaded,\r\n      " +
"  require: [\'ace/ext/language_tools\'],\r\n        advanced: {\r\n            enableSnip" +
"pets: true,\r\n            enableBasicAutocompletion: true,\r\n            enableLiveAu" +
"tocompletion: true\r\n        }}\"");

WriteLiteral(">\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
