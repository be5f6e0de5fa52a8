using System;
using System.Linq;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using Jalnotec.Common.Providers;
using Jalnotec.WebFramework.Extensions;

#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/PublishMultiple.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_PublishMultiple_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.ContentAdmin.Models.ContentItems.PublishMultipleViewModel>
    {
        public _Areas_ContentAdmin_Views_ContentItems_PublishMultiple_cshtml()
        {
        }
        public override void Execute()
        {
#line 1 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
Html.EnableClientValidation();
Html.EnableUnobtrusiveJavaScript();

#line default  
#line hidden
#line 2 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
Layout = "/Areas/ContentAdmin/Views/Shared/_ModalLayout.cshtml";

#line default  
#line hidden

#line 3 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
 var pages = Model.ModifiedPages;

#line default  
#line hidden
            
            #line 4 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
      ;
WriteLiteral("\r\n\r\n");

 DefineSection("ClassName", () =>
{
WriteLiteral(" cms-publishModal clearfix ");

});

 DefineSection("Header", () =>
{
WriteLiteral(" Publish Multiple Pages ");

});

WriteLiteral("\r\n<div");
WriteLiteral(" id=\"tst_publishMultipleModal\"");
WriteLiteral(">\r\n    <style>\r\n        ");
WriteLiteral(@"@supports (-ms-ime-align:auto) and (position:sticky) and (not (font-variation-settings:normal)) {
            /* position:sticky does not work correctly in Edge 15 and 16 */
            .cms-modal table.info-tbl th {
                position: relative !important;
            }
        }
    </style>
");

#line 26 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
 if (pages.All(page => !page.ModifiedContexts.Any() && page.LayoutIsPublished && !page.ExistingPublishOn.HasValue))
{

#line default  
#line hidden
WriteLiteral("        <p>There are no pages with content changes to publish.</p>\r\n");

WriteLiteral("        <div");
WriteLiteral(" class=\"buttonArea\"");
WriteLiteral(">\r\n            <button");
WriteLiteral(" class=\"cms-close cms-button\"");
WriteLiteral(">Close</button>\r\n        </div>\r\n");
            
            #line 28 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
      
    }
    else if (!Model.AllowPublish && pages.All(page => page.ModifiedContexts.Any() && page.ModifiedContexts.All(o => o.WasSubmittedForApproval) && !page.ExistingPublishOn.HasValue))
    {

#line default  
#line hidden
WriteLiteral("        <p>All content on every page was already submitted for approval.</p>\r\n");

WriteLiteral("        <div");
WriteLiteral(" class=\"buttonArea\"");
WriteLiteral(">\r\n            <button");
WriteLiteral(" class=\"cms-close cms-button\"");
WriteLiteral(">Close</button>\r\n        </div>\r\n");

#line 31 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
 
    }
    else
    {
        var hasFailRows = pages.SelectMany(page => page.ModifiedContexts).Any(context => context.Exception != null);
        using (Html.BeginForm(Model.AllowPublish ? "PublishMultiple" : "SubmitForApprovalMultiple", "ContentItems"))
        {
            if (hasFailRows)
            {

#line default  
#line hidden
WriteLiteral("                <p>The following pages could not be published:</p>\r\n");

WriteLiteral("                <div");
WriteLiteral(" class=\"info-tbl-wrapper\"");
WriteLiteral(">\r\n                    <table");
WriteLiteral(" class=\"info-tbl\"");
WriteLiteral(" id=\"tst_publishModal_publishFailures\"");
WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n                                <t" +
"h");
WriteLiteral(" class=\"pub-page sortable ascending\"");
WriteLiteral(">Page</th>\r\n                                <th");
WriteLiteral(" class=\"pub-lang sortable\"");
WriteLiteral(">Language</th>\r\n                                <th");
WriteLiteral(" class=\"pub-persona sortable\"");
WriteLiteral(">Customer Segment</th>\r\n                                <th");
WriteLiteral(" class=\"pub-device sortable\"");
WriteLiteral(">Device</th>\r\n                                <th");
WriteLiteral(" class=\"pub-reason\"");
WriteLiteral(">Reason</th>\r\n                            </tr>\r\n                        </thead>\r\n   " +
"                     <tbody>\r\n");

#line 56 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                             foreach (var page in pages.OrderBy(o => o.Page.Name))
                            {
                                foreach (var context in page.ModifiedContexts.OrderBy(modifiedContext => modifiedContext.ModifiedOn))
                                {
                                    if (context.Exception != null)
                                    {

#line default  
#line hidden
WriteLiteral("                                    <tr>\r\n                                        <td");
WriteLiteral(" class=\"pub-page\"");
WriteLiteral(">");
            
            #line 61 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                                           Write(page.Page.Name);

#line default  
#line hidden
WriteLiteral("</td>\r\n                                        <td");
WriteLiteral(" class=\"pub-lang\"");
WriteLiteral(">");
            
            #line 62 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                                           Write(context.LanguageDescription);

#line default  
#line hidden
WriteLiteral("</td>\r\n                                        <td");
WriteLiteral(" class=\"pub-persona\"");
WriteLiteral(">");
            
            #line 63 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                                              Write(context.PersonaName);

#line default  
#line hidden
WriteLiteral("</td>\r\n                                        <td");
WriteLiteral(" class=\"pub-device\"");
WriteLiteral(">");
            
            #line 64 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                                              Write(context.DeviceType);

#line default  
#line hidden
WriteLiteral("</td>\r\n                                        <td");
WriteLiteral(" class=\"pub-reason\"");
WriteLiteral(">");
            
            #line 65 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                                          Write(context.Exception.Message);

#line default  
#line hidden
WriteLiteral("</td>\r\n                                    </tr>\r\n");

#line 67 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                    }
                                }
                            }

#line default  
#line hidden
WriteLiteral("                        </tbody>\r\n                    </table>\r\n                </div" +
">\r\n");

#line 71 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
            }

#line default  
#line hidden
WriteLiteral("            <div");
WriteAttribute("style", Tuple.Create(" style=\"", 4009), Tuple.Create("\"", 4059)
            
            #line 72 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
, Tuple.Create(Tuple.Create("", 4017), Tuple.Create<System.Object, System.Int32>(hasFailRows ? "display: none" : ""
            
            #line default
            #line hidden
, 4017), false));
WriteLiteral(">\r\n                <style>\r\n                    .cms-modal table td {\r\n   " +
"                     padding: 2px;\r\n                    }\r\n                " +
"</style>\r\n                <p>Select page drafts to publish:</p>\r\n                <div");
WriteLiteral(" class=\"info-tbl-wrapper\"");
WriteLiteral(">\r\n                    <table");
WriteLiteral(" class=\"info-tbl\"");
WriteLiteral(" id=\"tst_publishModal_draftsToPublish\"");
WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n                " +
"                <th");
WriteLiteral(" class=\"pub-page sortable ascending\"");
WriteLiteral(">Page</th>\r\n                                <th");
WriteLiteral(" class=\"pub-lang sortable\"");
WriteLiteral(">Language</th>\r\n                                <th");
WriteLiteral(" class=\"pub-persona sortable\"");
WriteLiteral(">Customer Segment</th>\r\n                                <th");
WriteLiteral(" class=\"pub-device sortable\"");
WriteLiteral(">Device</th>\r\n                                <th");
WriteLiteral(" class=\"pub-editedBy sortable\"");
WriteLiteral(">Edited By</th>\r\n                                <th");
WriteLiteral(" class=\"pub-editedOn sortable\"");
WriteLiteral(">Edited On</th>\r\n                                <th><input");
WriteLiteral(" class=\"cms-publishContextToggleAll\"");
WriteLiteral(" type=\"checkbox\"");
WriteLiteral(" checked /></th>\r\n                            </tr>\r\n                        </thead>\r" +
"\n                        <tbody>\r\n");

#line 100 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                             foreach (var page in pages.OrderBy(o => o.Page.Name))
                            {
                                foreach (var modifiedContext in page.ModifiedContexts
                                    .OrderBy(mc => mc.IsPlaceholderForModifiedSharedFields || mc.IsPlaceholderForModifiedLayout ? 0 : 1)
                                    .ThenByDescending(modifiedContext => modifiedContext.ModifiedOn))
                                {

#line default  
#line hidden
WriteLiteral("                                    <tr>\r\n");

#line 105 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                         using (Html.BeginCollectionItem("ContextsToPublish"))
                                        {
                                            var id = (modifiedContext.ModifiedOn.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds;

#line default  
#line hidden
WriteLiteral("                                            <td");
WriteLiteral(" class=\"pub-page clickable\"");
WriteLiteral(">\r\n                                                <span");
WriteLiteral(" class=\"page-name\"");
WriteLiteral(">");
            
            #line 108 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                                                               Write(page.Page.Name);

#line default  
#line hidden
WriteLiteral("</span>\r\n");

#line 109 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                                 if (page.Page.IsDefaultVariant)
                                                {

#line default  
#line hidden
WriteLiteral("                                                    <span");
WriteLiteral(" class=\"fancytree-is-default-variant\"");
WriteLiteral(" title=\"This is the default page variant.\"");
WriteLiteral(">D</span>\r\n");

#line 111 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                                }
                                                else
                                                {

#line default  
#line hidden
WriteLiteral("                                                    <span");
WriteLiteral(" class=\"fancytree-is-variant\"");
WriteLiteral(" title=\"This is a page variant that will display based on rules.\"");
WriteLiteral(">V</span>\r\n");

#line 114 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                                }

#line default  
#line hidden
WriteLiteral("                                                ");

#line 115 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                                if (modifiedContext.IsPlaceholderForModifiedLayout)
                                                {

#line default  
#line hidden
WriteLiteral("                                                    <a");
WriteLiteral(" href=\"javascript:void(0)\"");
WriteLiteral(" class=\"standard-info-button\"");
WriteLiteral(">\r\n                                                        <span");
WriteLiteral(" class=\"cms-displayInfo icon\"");
WriteLiteral(">d</span>\r\n                                                        <span");
WriteLiteral(" class=\"tooltip-text\"");
WriteLiteral(">Only the layout or general fields of this page have changed.</span>\r\n        " +
"                                            </a>\r\n");

#line 123 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                                }
                                                else if (modifiedContext.IsPlaceholderForModifiedSharedFields)
                                                {

#line default  
#line hidden
WriteLiteral("                                                    <a");
WriteLiteral(" href=\"javascript:void(0)\"");
WriteLiteral(" class=\"standard-info-button tst_publishModal_sharedFieldsChangesTooltip\"");
WriteLiteral(">\r\n                                                        <span");
WriteLiteral(" class=\"cms-displayInfo icon\"");
WriteLiteral(">d</span>     \r\n                                                        <span");
WriteLiteral(" class=\"tooltip-text\"");
WriteLiteral(">There are unpublished changes to the shared fields of this page. These must be pu" +
"blished to publish the variants.</span>\r\n                                             " +
"       </a>\r\n");

#line 132 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                                }

#line default  
#line hidden
WriteLiteral("                                            </td>\r\n");

WriteLiteral("                                            <td");
WriteLiteral(" class=\"pub-lang clickable\"");
WriteLiteral(">");
                          Write(modifiedContext.LanguageDescription);

#line default  
#line hidden
WriteLiteral("</td>\r\n");

WriteLiteral("                                            <td");
WriteLiteral(" class=\"pub-persona clickable\"");
WriteLiteral(">");
                               Write(modifiedContext.PersonaName);

#line default  
#line hidden
WriteLiteral("</td>\r\n");

WriteLiteral("                                            <td");
WriteLiteral(" class=\"pub-device clickable\"");
WriteLiteral(">");
                              Write(modifiedContext.DeviceType);

#line default  
#line hidden
WriteLiteral("</td>\r\n");

WriteLiteral("                                            <td");
WriteLiteral(" class=\"pub-editedBy clickable\"");
WriteLiteral(">");
                                  Write(modifiedContext.ModifiedBy ?? "N/A");

#line default  
#line hidden
WriteLiteral("</td>\r\n");

WriteLiteral("                                            <td");
WriteLiteral(" class=\"pub-editedOn clickable\"");
WriteLiteral(">");
#line 145 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                            if (id > 0)
                                            {

#line default  
#line hidden
WriteLiteral("                                                <span");
WriteLiteral(" class=\"clientDateTimeDisplay\"");
WriteLiteral(" data-utcDate=\"");
                                                                              Write(id);

#line default  
#line hidden
WriteLiteral("\"");
WriteLiteral("></span>\r\n");

#line 146 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                            }
                                            else
                                            {

#line default  
#line hidden
WriteLiteral("                                                <span>N/A</span>\r\n");

#line 149 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                            }

#line default  
#line hidden
WriteLiteral("</td>\r\n");

WriteLiteral("                                            <td");
WriteLiteral(" class=\"pub-select\"");
WriteLiteral(">\r\n");

WriteLiteral("                                                ");
#line 151 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                           Write(Html.Hidden("Key", modifiedContext.Key));

#line default  
#line hidden
WriteLiteral("\r\n");

WriteLiteral("                                                ");
#line 152 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                           Write(Html.Hidden("LanguageId", modifiedContext.LanguageId));

#line default  
#line hidden
WriteLiteral("\r\n");

WriteLiteral("                                                ");
#line 153 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                           Write(Html.Hidden("PersonaId", modifiedContext.PersonaId));

#line default  
#line hidden
WriteLiteral("\r\n");

WriteLiteral("                                                ");
#line 154 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                           Write(Html.Hidden("DeviceType", modifiedContext.DeviceType));

#line default  
#line hidden
WriteLiteral("\r\n");

#line 155 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                                var isChecked =
                                                    page.ContextsToPublish == null && (modifiedContext.WasSubmittedForApproval || Model.IsEditor)
                                                    || page.ContextsToPublish != null && page.ContextsToPublish.Any(o => o.Equals(modifiedContext));

#line default  
#line hidden
WriteLiteral("\r\n                                                <input");
WriteLiteral(" class=\"cms-publishContextToggle\"");
WriteAttribute("value", Tuple.Create(" value=\"", 10153), Tuple.Create("\"", 10178)
            
            #line 156 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
, Tuple.Create(Tuple.Create("", 10161), Tuple.Create<System.Object, System.Int32>(modifiedContext
            
            #line default
            #line hidden
, 10161), false), Tuple.Create(Tuple.Create("", 10177), Tuple.Create(".", 10177), true));
WriteLiteral(" type=\"checkbox\"");
WriteLiteral(" ");
                   Write(isChecked && modifiedContext.Exception == null ? "checked" : "");

#line default  
#line hidden
WriteLiteral("\r\n                                                       data-contentKey=\"");
                                                                  Write(modifiedContext.Key);

#line default  
#line hidden
WriteLiteral("\" data-isRequired=\"");
                                                                                             Write(modifiedContext.IsRequired.ToString().ToLower());

#line default  
#line hidden
WriteLiteral("\" />\r\n                                            </td>\r\n");

#line 158 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                        }

#line default  
#line hidden
WriteLiteral("                                    </tr>\r\n");

#line 160 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                }
                            }

#line default  
#line hidden
WriteLiteral("                        </tbody>\r\n                    </table>\r\n                    <sc" +
"ript>\r\n                        // It\'s not possible to set a checkbox to indeterm" +
"inate state in HTML, which can happen if a partially-checked list has an error" +
".\r\n                        window.updatePublishContextToggleAll();\r\n               " +
"     </script>\r\n                </div>\r\n                <div>\r\n");

WriteLiteral("                    ");
#line 168 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
               Write(Html.ValidationSummary());

#line default  
#line hidden
WriteLiteral("\r\n                </div>\r\n            </div>\r\n");

WriteLiteral("            <div");
WriteLiteral(" class=\"publish-date-set clearfix\"");
WriteLiteral(">\r\n");

#line 172 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                 var publishDate = pages
                     .Where(page => page.ExistingPublishOn.HasValue)
                     .Select(page => (page.ExistingPublishOn.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds)
                     .FirstOrDefault();
WriteLiteral("\r\n");
                var rollbackDate = pages
                    .Where(page => page.ExistingRollbackOn.HasValue)
                    .Select(page => (page.ExistingRollbackOn.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds)
                    .FirstOrDefault();

#line default  
#line hidden
            
            #line 179 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
      ;

#line default  
#line hidden
WriteLiteral("\r\n");

#line 180 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                 if (!Model.AllowPublish && pages.Any(page => page.ExistingPublishOn.HasValue))
                {

#line default  
#line hidden
WriteLiteral("                    <div");
WriteLiteral(" style=\"width: 500px;\"");
WriteLiteral(">\r\n                        There is an existing publish date for <span");
WriteLiteral(" id=\"tst_publishModal_existingFuturePublishDate\"");
WriteLiteral(" class=\"clientDateDisplay\"");
WriteLiteral(" data-utcDate=\"");
                                                                                                                                Write(publishDate);

#line default  
#line hidden
WriteLiteral("\"");
WriteLiteral("></span>\r\n                        at <span");
WriteLiteral(" id=\"tst_publishModal_existingFuturePublishTime\"");
WriteLiteral(" class=\"clientTimeDisplay\"");
WriteLiteral(" data-utcDate=\"");
                                                                                                                              Write(publishDate);

#line default  
#line hidden
WriteLiteral("\"");
WriteLiteral("></span>. Only a Content Admin or Approver can clear or change a publish date." +
"\r\n                        <div");
WriteLiteral(" class=\"buttonArea\"");
WriteLiteral(">\r\n                            <button");
WriteLiteral(" class=\"cms-close cms-button\"");
WriteLiteral(">Cancel</button>\r\n                        </div>\r\n                    </div>\r\n");

#line 185 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                }

#line default  
#line hidden
WriteLiteral("\r\n");

#line 187 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                 if (pages.Any(page => !page.LayoutIsPublished || (page.ModifiedContexts != null && page.ModifiedContexts.Any())))
                {
                    if (Model.AllowPublish)
                    {
                        var display = !Model.PublishOn.HasValue && !Model.RollbackOn.HasValue ? "display: none" : null;

#line default  
#line hidden
WriteLiteral("                        <div");
WriteLiteral(" class=\"buttonArea\"");
WriteLiteral(">\r\n                            <div");
WriteAttribute("style", Tuple.Create(" style=\"", 13114), Tuple.Create("\"", 13164)
            
            #line 190 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
, Tuple.Create(Tuple.Create("", 13122), Tuple.Create<System.Object, System.Int32>(hasFailRows ? "display: none" : ""
            
            #line default
            #line hidden
, 13122), false));
WriteLiteral(">\r\n                                <div");
WriteLiteral(" class=\"set-publish-date-time\"");
WriteLiteral(">\r\n                                    <label>\r\n                                        " +
"<span>Set a publish date or range</span>\r\n                                        <inp" +
"ut");
WriteLiteral(" type=\"checkbox\"");
WriteLiteral("\r\n                                               ");
#line 194 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                                          Write(display == null ? "checked" : "");

#line default  
#line hidden
WriteLiteral("\r\n                                               onchange=\"$(\'.publish-date-time, .rollb" +
"ack-date-time\').toggle()\" />\r\n                                    </label>\r\n         " +
"                       </div>\r\n                                <div");
WriteLiteral(" class=\"publish-date-time\"");
WriteAttribute("style", Tuple.Create(" style=\"", 13791), Tuple.Create("\"", 13824)
            
            #line 198 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
, Tuple.Create(Tuple.Create("", 13799), Tuple.Create<System.Object, System.Int32>(display
            
            #line default
            #line hidden
, 13799), false));
WriteLiteral(">\r\n                                    <label>Publish on: </label>\r\n");

WriteLiteral("                                    ");
#line 200 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                               Write(Html.Hidden("PublishOn"));

#line default  
#line hidden
WriteLiteral("\r\n");

WriteLiteral("                                    ");
#line 201 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                               Write(Html.Hidden("UtcPublishOn"));

#line default  
#line hidden
WriteLiteral("\r\n                                    <input");
WriteLiteral(" type=\"text\"");
WriteLiteral(" class=\"braretia-datepicker\"");
WriteLiteral(" id=\"tst_publishModal_publishOnDate\"");
WriteLiteral(" name=\"PublishOn_Date\"");
WriteLiteral(" data-mindate=\"");
                                                                                                                                                           Write(DateTimeProvider.Current.Now);

#line default  
#line hidden
WriteLiteral("\"");
WriteLiteral(" placeholder=\"Date\"");
WriteAttribute("value", Tuple.Create("\r\n                                           value=\"", 14221), Tuple.Create("\"", 14365)
            
            #line 202 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
, Tuple.Create(Tuple.Create("", 14273), Tuple.Create<System.Object, System.Int32>(Model.PublishOn.HasValue ? Model.PublishOn.Value.Date.ToString(@"M/d/yyyy") : ""
            
            #line default
            #line hidden
, 14273), false));
WriteLiteral(" />\r\n                                    <input");
WriteLiteral(" type=\"text\"");
WriteLiteral(" class=\"braretia-timepicker\"");
WriteLiteral(" id=\"tst_publishModal_publishOnTime\"");
WriteLiteral(" name=\"PublishOn_Time\"");
WriteLiteral(" placeholder=\"Time\"");
WriteAttribute("value", Tuple.Create("\r\n                                           value=\"", 14525), Tuple.Create("\"", 14672)
            
            #line 203 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
, Tuple.Create(Tuple.Create("", 14577), Tuple.Create<System.Object, System.Int32>(Model.PublishOn.HasValue ? Model.PublishOn.Value.DateTime.ToShortTimeString() : ""
            
            #line default
            #line hidden
, 14577), false));
WriteLiteral(" />\r\n                                </div>\r\n                                <div");
WriteLiteral(" class=\"rollback-date-time\"");
WriteAttribute("style", Tuple.Create(" style=\"", 14781), Tuple.Create("\"", 14814)
            
            #line 205 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
, Tuple.Create(Tuple.Create("", 14789), Tuple.Create<System.Object, System.Int32>(display
            
            #line default
            #line hidden
, 14789), false));
WriteLiteral(">\r\n                                    <label>Rollback on (optional)</label>\r\n     " +
"                               <span");
WriteLiteral(" class=\"info\"");
WriteLiteral(">\r\n                                        <span");
WriteLiteral(" id=\"rollback-info-icon\"");
WriteLiteral(" class=\"icon\"");
WriteLiteral(" tabindex=\"0\"");
WriteLiteral(" aria-label=\"rollback info\"");
WriteLiteral(" role=\"img\"");
WriteLiteral(">&#xf05a;</span>\r\n                                        <span");
WriteLiteral(" class=\"custom-tooltip\"");
WriteLiteral(" role=\"tooltip\"");
WriteLiteral(" aria-labelledby=\"rollback-info-icon\"");
WriteLiteral(">\r\n                                            <span>\r\n                                     " +
"           When this date and time is reached the published changes will be rolled" +
" back and the previously published version of the page will display.\r\n           " +
"                                 </span>\r\n                                        <" +
"/span>\r\n                                    </span>\r\n");

WriteLiteral("                                    ");
#line 218 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                               Write(Html.Hidden("RollbackOn"));

#line default  
#line hidden
WriteLiteral("\r\n");

WriteLiteral("                                    ");
#line 219 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                               Write(Html.Hidden("UtcRollbackOn"));

#line default  
#line hidden
WriteLiteral("\r\n                                    <input");
WriteLiteral(" type=\"text\"");
WriteLiteral(" class=\"braretia-datepicker\"");
WriteLiteral(" id=\"tst_publishModal_rollbackOnDate\"");
WriteLiteral(" name=\"RollbackOn_Date\"");
WriteLiteral(" data-mindate=\"");
                                                                                                                                                            Write(DateTimeProvider.Current.Now);

#line default  
#line hidden
WriteLiteral("\"");
WriteLiteral(" placeholder=\"Date\"");
WriteAttribute("value", Tuple.Create("\r\n                                           value=\"", 15944), Tuple.Create("\"", 16090)
            
            #line 220 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
, Tuple.Create(Tuple.Create("", 15996), Tuple.Create<System.Object, System.Int32>(Model.RollbackOn.HasValue ? Model.RollbackOn.Value.Date.ToString(@"M/d/yyyy") : ""
            
            #line default
            #line hidden
, 15996), false));
WriteLiteral(" />\r\n                                    <input");
WriteLiteral(" type=\"text\"");
WriteLiteral(" class=\"braretia-timepicker\"");
WriteLiteral(" id=\"tst_publishModal_rollbackOnTime\"");
WriteLiteral(" name=\"RollbackOn_Time\"");
WriteLiteral(" placeholder=\"Time\"");
WriteAttribute("value", Tuple.Create("\r\n                                           value=\"", 16252), Tuple.Create("\"", 16401)
            
            #line 221 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
, Tuple.Create(Tuple.Create("", 16304), Tuple.Create<System.Object, System.Int32>(Model.RollbackOn.HasValue ? Model.RollbackOn.Value.DateTime.ToShortTimeString() : ""
            
            #line default
            #line hidden
, 16304), false));
WriteLiteral(" />\r\n                                </div>\r\n                            </div>\r\n    " +
"                        <button");
WriteLiteral(" class=\"cms-close cms-button\"");
WriteLiteral(">Cancel</button>\r\n                            <button");
WriteLiteral(" class=\"cms-button cms-actionButton btn-publish\"");
WriteLiteral(" id=\"tst_publishModal_publish\"");
WriteLiteral(" type=\"submit\"");
WriteLiteral(" data-postUrl=\"");
                                                                                                    Write(Url.Action("PublishMultiple", "ContentItems"));

#line default  
#line hidden
WriteLiteral("\"");
WriteLiteral(">");
                                                                                                                                                                        Write(hasFailRows ? "Skip these pages and publish" : "Publish");

#line default  
#line hidden
WriteLiteral("</button>\r\n                        </div>\r\n");

#line 226 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                    }
                    else
                    {

#line default  
#line hidden
WriteLiteral("                        <div");
WriteLiteral(" class=\"buttonArea\"");
WriteLiteral(">\r\n                            <button");
WriteLiteral(" class=\"cms-close cms-button\"");
WriteLiteral(">Cancel</button>\r\n                            <button");
WriteLiteral(" class=\"cms-button cms-actionButton btn-publish\"");
WriteLiteral(" type=\"submit\"");
WriteLiteral(" data-postUrl=\"");
                                                                                                    Write(Url.Action("SubmitForApprovalMultiple", "ContentItems"));

#line default  
#line hidden
WriteLiteral("\"");
WriteLiteral(">");
                                                                                                                                                                                Write(hasFailRows ? "Skip these pages and submit for approval" : "Submit For Approval");

#line default  
#line hidden
WriteLiteral("</button>\r\n                        </div>\r\n");

#line 234 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
                    }
                }

#line default  
#line hidden
WriteLiteral("            </div>\r\n");

#line 237 "..\..\Areas\ContentAdmin\Views\ContentItems\PublishMultiple.cshtml"
        }
    }

#line default  
#line hidden
WriteLiteral("</div>\r\n<script>\r\n    $(\".info-tbl tbody td.clickable\").click(function () {\r\n        " +
"$(this).siblings().find(\"input[type=checkbox]\").click();\r\n    });\r\n</script>");
        }
    }
}

#pragma warning restore 1591
