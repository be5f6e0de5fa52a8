#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using WebActivatorEx;
    using Jalnotec.Admin;
    using Jalnotec.WebFramework.Admin;
    using Jalnotec.ContentAdmin;
    using Jalnotec.ContentLibrary;
    using Jalnotec.WebFramework.ContentAdmin.Models.ContentItems;
    using Jalnotec.Core.Plugins.HtmlContentProcessor;
    using Jalnotec.Core.Plugins.Security;
    using Jalnotec.Core.Plugins.ContentSecurity;
    using Jalnotec.Core.Plugins.Emailing;
    using Jalnotec.Widgets;
    using Jalnotec.Core.Plugins.EntityUtilities.Handlers;
    using Jalnotec.WebFramework;
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.WebFramework.ContentAdmin.Areas.Common;
    using Jalnotec.WebFramework.Menus;
    using Jalnotec.WebFramework.TagHelpers;
    using Jalnotec.WebFramework.Utility;
    using Kendo.Mvc;
    using Kendo.Mvc.UI;
    using Newtonsoft.Json;
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/EmailListForSubscriptions.cshtml")]
    public partial class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_EmailListForSubscriptions_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.WebFramework.ContentAdmin.Models.ContentItems.EditContentFieldModel<Jalnotec.ContentLibrary.ContentFields.TextContentFieldAttribute>>
    {
        public _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_EmailListForSubscriptions_cshtml()
        {
        }

        public override void Execute()
        {


WriteLiteral("\r\n<label");

WriteAttribute("for", Tuple.Create(" for=\"", 212), Tuple.Create("\"", 239)
, Tuple.Create(Tuple.Create("", 218), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 218), false)
);

WriteLiteral(">\r\n");

WriteLiteral("    ");

            
            #line 6 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\EmailListForSubscriptions.cshtml"
Write(Model.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("    ");

            
            #line 7 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\EmailListForSubscriptions.cshtml"
Write(Html.Partial("ContentItemFields/_ContextDisplay", Model.ContentItemFieldModel));

            
            #line default
            #line hidden
WriteLiteral("\r\n</label>\r\n<select");

WriteAttribute("name", Tuple.Create(" name=\"", 379), Tuple.Create("\"", 407)
, Tuple.Create(Tuple.Create("", 386), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 386), false)
);

WriteLiteral(">\r\n    <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">Select Email List</option>\r\n    ");

WriteLiteral("\r\n</select>");

        }
    }
}
#pragma warning restore 1591
