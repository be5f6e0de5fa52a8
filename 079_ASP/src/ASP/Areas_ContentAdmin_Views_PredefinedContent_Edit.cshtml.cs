namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using WebActivatorEx;
    using System.Web.WebPages;
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/PredefinedContent/Edit.cshtml")]
    public class _Areas_ContentAdmin_Views_PredefinedContent_Edit_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.ContentAdmin.Models.PredefinedContent.EditViewModel>
    {
public System.Web.WebPages.HelperResult Publish(string buttonName) {
return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                if (Model.HasFuturePublish)
                {


WriteLiteralTo(__razor_helper_writer, "        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-clear-future-publish\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            There is an existing publish date in the future. You can publish this item on that date, or cancel the existing publish date\r\n            <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-actionButton\"");

WriteLiteralTo(__razor_helper_writer, " type=\"submit\"");

WriteLiteralTo(__razor_helper_writer, " data-postUrl=\"");

            WriteTo(__razor_helper_writer, Url.Action("ClearPublished", "PredefinedContent"));

            WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, ">Clear Publish Date</button>\r\n        </div>\r\n");


                }


WriteLiteralTo(__razor_helper_writer, "    <label>Publish On</label>\r\n");


                if (Model.HasFuturePublish)
                {
            
            WriteTo(__razor_helper_writer, Html.Hidden("PublishDate", Model.PublishedDate));

WriteLiteralTo(__razor_helper_writer, "        <input");

WriteLiteralTo(__razor_helper_writer, " type=\"text\"");

WriteAttributeTo(__razor_helper_writer, "value", Tuple.Create(" value=\"", 2669), Tuple.Create("\"", 2702)
            
            #line 277 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
, Tuple.Create(Tuple.Create("", 2677), Tuple.Create<System.Object, System.Int32>(Model.PublishedDate

            #line default
            #line hidden
            , 2677), false)
);

WriteLiteralTo(__razor_helper_writer, " disabled />\r\n");

            
            #line 278 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                }
                else if (!Model.HasUnapprovedContent && !Model.CanEdit)
                {
                
            
            #line default
            #line hidden
            
            #line 281 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
           WriteTo(__razor_helper_writer, Html.Hidden("PublishDate", Model.PublishedDate));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "            <input");

WriteLiteralTo(__razor_helper_writer, " type=\"text\"");

WriteAttributeTo(__razor_helper_writer, "value", Tuple.Create(" value=\"", 2909), Tuple.Create("\"", 2942)
            
            #line 282 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
, Tuple.Create(Tuple.Create("", 2917), Tuple.Create<System.Object, System.Int32>(Model.PublishedDate

            #line default
            #line hidden
            , 2917), false)
);

WriteLiteralTo(__razor_helper_writer, " disabled />\r\n");

            
            #line 283 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                }
                else
                {

                
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"braretia-datewrap\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");


                     var now = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;
                     
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n\r\n");

WriteLiteralTo(__razor_helper_writer, "                ");

            WriteTo(__razor_helper_writer, Html.Hidden("PublishDate", now, new { @class = "braretia-datetimevalue" }));

            WriteLiteralTo(__razor_helper_writer, "\r\n                <input");

WriteLiteralTo(__razor_helper_writer, " type=\"text\"");

WriteLiteralTo(__razor_helper_writer, " class=\"braretia-datepicker\"");

WriteLiteralTo(__razor_helper_writer, " name=\"PublishOn_Date\"");

WriteLiteralTo(__razor_helper_writer, " data-minDate=\"");

            WriteTo(__razor_helper_writer, now);

            WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " placeholder=\"Date\"");

WriteLiteralTo(__razor_helper_writer, "/>\r\n                <input");

WriteLiteralTo(__razor_helper_writer, " type=\"text\"");

WriteLiteralTo(__razor_helper_writer, " class=\"braretia-timepicker\"");

WriteLiteralTo(__razor_helper_writer, " name=\"PublishOn_Time\"");

WriteLiteralTo(__razor_helper_writer, " placeholder=\"Time\"");

WriteLiteralTo(__razor_helper_writer, " value=\"\"");

WriteLiteralTo(__razor_helper_writer, "/>\r\n            </div>\r\n");

            
            #line 299 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "    <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-actionButton\"");

WriteLiteralTo(__razor_helper_writer, " type=\"submit\"");

WriteLiteralTo(__razor_helper_writer, " data-postUrl=\"");

            WriteTo(__razor_helper_writer, Url.Action("Publish", "PredefinedContent"));

            WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, buttonName);

WriteLiteralTo(__razor_helper_writer, "</button>\r\n");

});
}
        public _Areas_ContentAdmin_Views_PredefinedContent_Edit_cshtml()
        {
        }
        public override void Execute()
        {
            this.Layout = "/Areas/ContentAdmin/Views/Shared/_SlidePanelLayout.cshtml";

WriteLiteral("\r\n\r\n");


            DefineSection("Header", () => {

WriteLiteral(" Edit Predefined Content ");

            });

WriteLiteral("\r\n");


            
            #line 242 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
  
    using (Html.BeginForm(new { predefinedContentId = Model.ContentManagerId }))
    {

            
            #line default
            #line hidden
WriteLiteral("    <fieldset>\r\n        <label>");

            
            #line 245 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
          Write(Model.Name);

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n        <textarea");

WriteAttribute("class", Tuple.Create(" class=\"", 447), Tuple.Create("\"", 499)
, Tuple.Create(Tuple.Create("", 455), Tuple.Create("ckeditor", 455), true)
, Tuple.Create(Tuple.Create(" ", 463), Tuple.Create<System.Object, System.Int32>((!Model.CanEdit ? "readonly" : "")

            #line default
            #line hidden
, 464), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 500), Tuple.Create("\"", 533)
, Tuple.Create(Tuple.Create("", 505), Tuple.Create<System.Object, System.Int32>(Model.ContentManagerId

            #line default
            #line hidden
, 505), false)
);

WriteLiteral(" name=\"HtmlContent\"");

WriteLiteral(">");

            
            #line 245 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                                                                              Write(Model.HtmlContent);

            
            #line default
            #line hidden
WriteLiteral("</textarea>\r\n");

WriteLiteral("        ");

            
            #line 246 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
   Write(Html.ValidationSummary());

            
            #line default
            #line hidden
WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n            <div>\r\n                <button");

WriteLiteral(" class=\"cms-button cms-close\"");

WriteLiteral(">Cancel</button>\r\n");

            
            #line 249 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                 if (Model.HasUnapprovedContent)
                {

            
            #line default
            #line hidden
WriteLiteral("                    <button");

WriteLiteral(" class=\"cms-button cms-actionButton\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" data-postUrl=\"");

            Write(Url.Action("Clear", "PredefinedContent"));

            WriteLiteral("\"");

WriteLiteral(">Clear Revision</button>\r\n");

            
            #line 252 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("                ");

            
            #line 253 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                 if (Model.CanEdit && Model.CanApprove && !Model.HasFuturePublish)
                {

            
            #line default
            #line hidden
WriteLiteral("                    <button");

WriteLiteral(" class=\"cms-button cms-actionButton\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" data-postUrl=\"");

            Write(Url.Action("Save", "PredefinedContent"));

            WriteLiteral("\"");

WriteLiteral(">Save</button>\r\n");

            
            #line 256 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                }
                else if (Model.CanEdit && !Model.HasFuturePublish)
                {

            
            #line default
            #line hidden
WriteLiteral("                    <button");

WriteLiteral(" class=\"cms-button cms-actionButton\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" data-postUrl=\"");

            Write(Url.Action("Save", "PredefinedContent"));

            WriteLiteral("\"");

WriteLiteral(">Save & Submit For Approval</button>\r\n");

            
            #line 259 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("            </div>\r\n            <div");

WriteLiteral(" class=\"edit-publish-on\"");

WriteLiteral(">\r\n");


                
            #line 262 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                  
                    if (Model.CanEdit && Model.CanApprove)
                    {
                       
            
            #line default
            #line hidden
            
            #line 264 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                  Write(Publish("Save & Publish"));

            
            #line default
            #line hidden
            
            #line 264 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                                                 
                    }
                    else if (Model.CanApprove && Model.HasUnapprovedContent)
                    {
                       
            
            #line default
            #line hidden
            
            #line 267 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                  Write(Publish("Publish"));

            
            #line default
            #line hidden
            
            #line 267 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
                                  
                    }
                

            
            #line default
            #line hidden
WriteLiteral("            </div>\r\n        </div>\r\n    </fieldset>\r\n");

            
            #line 271 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 272 "..\..\Areas\ContentAdmin\Views\PredefinedContent\Edit.cshtml"
Write(Html.RenderDeferredScripts());

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
