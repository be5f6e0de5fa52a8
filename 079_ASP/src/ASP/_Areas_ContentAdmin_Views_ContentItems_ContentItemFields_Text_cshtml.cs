namespace ASP
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.ContentAdmin.Models.ContentItems;
    using Jalnotec.ContentAdmin.Models.Pages;
    using Jalnotec.ContentAdmin.Services;
    using Jalnotec.ContentLibrary.Models.Fields;
    using Jalnotec.Core;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.ContentLibrary;
    using Jalnotec.WebFramework.Store;
    
    #line 1 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\Text.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 1 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\Text.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\Text.cshtml"
    using Jalnotec.ContentLibrary.ContentFields;
    
    #line default
    #line hidden
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.WebPages;
    using System.Web.UI;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/Text.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_Text_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.WebFramework.ContentAdmin.Models.ContentItems.EditContentFieldModel<Jalnotec.ContentLibrary.ContentFields.TextContentFieldAttribute>>
    {
        public _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_Text_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<label");

WriteAttribute("for", Tuple.Create(" for=\"", 210), Tuple.Create("\"", 237)
, Tuple.Create(Tuple.Create("", 216), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 216), false)
);

WriteLiteral(">\r\n");

WriteLiteral("    ");

Write(Model.DisplayName);

WriteLiteral("\r\n");

 if (Model.ContentFieldAttribute.IsRequired)
    {

WriteLiteral("        <span");

WriteLiteral(" class=\"required\"");

WriteLiteral(">(required)</span>\r\n");

    }

WriteLiteral("    ");

Write(Html.Partial("ContentItemFields/_ContextDisplay", Model.ContentItemFieldModel));

WriteLiteral("\r\n</label>\r\n");

 if (!Model.ContentFieldAttribute.Tooltip.IsBlank())
{

WriteLiteral("    <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"info-button\"");

WriteLiteral(">\r\n        <span");

WriteLiteral(" class=\"cms-displayInfo icon\"");

WriteLiteral(">d</span>\r\n        <span");

WriteLiteral(" class=\"tooltip-text left-tooltip-text\"");

WriteLiteral(">");

Write(Model.ContentFieldAttribute.Tooltip);

WriteLiteral("</span>\r\n    </a>\r\n");

}

WriteLiteral("<span");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral(" data-valmsg-for=\"");

Write(Model.FieldName);

WriteLiteral("\"");

WriteLiteral("></span>\r\n<input");

WriteAttribute("id", Tuple.Create(" id=\"", 860), Tuple.Create("\"", 886)
, Tuple.Create(Tuple.Create("", 865), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 865), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("name", Tuple.Create(" name=\"", 899), Tuple.Create("\"", 927)
, Tuple.Create(Tuple.Create("", 906), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 906), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 928), Tuple.Create("\"", 958)
, Tuple.Create(Tuple.Create("", 936), Tuple.Create<System.Object, System.Int32>(Model.GetValue()
, 936), false)
);

WriteLiteral("\r\n    ");

 if (Model.ContentFieldAttribute.IsRequired || !Model.ContentFieldAttribute.RegExValidation.IsBlank())
    {
WriteLiteral(" ");

WriteLiteral(" data-val=\"true\" ");

WriteLiteral("  ");

    }
WriteLiteral("    ");

 if (Model.ContentFieldAttribute.IsRequired)
    {
WriteLiteral(" ");

WriteLiteral(" data-val-required=\"Value is required\" ");

WriteLiteral("  ");

    }
WriteLiteral("    ");

 if (!Model.ContentFieldAttribute.RegExValidation.IsBlank())
    {
WriteLiteral(" ");

WriteLiteral(" data-val-regex=\"");

Write(Model.ContentFieldAttribute.InvalidRegExMessage);

WriteLiteral("\" data-val-regex-pattern=\"");

Write(Model.ContentFieldAttribute.RegExValidation);

WriteLiteral("\" ");

WriteLiteral("   ");

    }
WriteLiteral(" />");

        }
    }
}
#pragma warning restore 1591
