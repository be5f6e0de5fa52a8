#pragma warning disable 1591

namespace ASP
{
    using Jalnotec.Admin;
    using Jalnotec.ContentAdmin;
    using Jalnotec.ContentAdmin.Models.ContentItems;
    using Jalnotec.ContentAdmin.PageElements.Factories;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.StringExtensions;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.Translation.TranslationServices;
    using Jalnotec.Core.TypeExtensions;
    using Jalnotec.Core.WebUtilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Modules.FileResources.Models;
    using Jalnotec.Plugins.Authentication;
    using Jalnotec.Plugins.Marketplace;
    using Jalnotec.WebFramework.Content.Models;
    using Jalnotec.WebFramework.Identity;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Rendering;
    using System;
    using System.Collections.Concurrent;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Design;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Net.Security;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Profile;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Extensions;
    using Jalnotec.WebFramework.NavigationMetadata;
    using Jalnotec.WebFramework.Security;
    using Jalnotec.WebFramework.Web;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/Publish.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_Publish_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.ContentAdmin.Models.ContentItems.PublishViewModel>
    {
        public _Areas_ContentAdmin_Views_ContentItems_Publish_cshtml()
        {
        }
        public override void Execute()
        {
            Html.EnableClientValidation();
            Html.EnableUnobtrusiveJavaScript();

            // Setup
            Layout = "/Areas/ContentAdmin/Views/Shared/_ModalLayout.cshtml";
            var editVariantRouteDictionary = new RouteValueDictionary(new
            {
                id = Model.IsRootVariant ? Model.Page.VariantKey : Model.Page.ContentKey,
                isExperiment = Model.IsExperiment,
            });
        
        WriteLiteral("\r\n\r\n");




DefineSection("ClassName", () => {
                WriteLiteral(" cms-publishModal clearfix ");
            });

            
            
            DefineSection("Header", () => {
                WriteLiteral(" Publishing ");

                
                
                Write(Model.Page.DisplayName());

                
                
                WriteLiteral(" ");
            });

            
            
            DefineSection("Attributes", () => {
                WriteLiteral(" data-reloadSiteFrame=\"false\" ");
            });

            
            WriteLiteral("\r\n<div");

WriteLiteral(" id=\"tst_publishModal\"");

WriteLiteral(">\r\n    <style>\r\n        .cms-modal table td { padding: 2px; }\r\n        ");




WriteLiteral(@"@supports (-ms-ime-align:auto) and (position:sticky) and (not (font-variation-settings:normal)) {
            /* position:sticky does not work correctly in Edge 15 and 16 */
            .cms-modal table.info-tbl th {
                position: relative !important;
            }
        }
    </style>
");


            
            if (!Model.ModifiedContexts.Any() && Model.LayoutIsPublished
                && !Model.ExistingPublishOn.HasValue && !Model.IsExperiment)
            {
                
                WriteLiteral("        <p>There is no content on this page to publish.</p>\r\n");


WriteLiteral("        <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"cms-close cms-button\"");

WriteLiteral(">Close</button>\r\n        </div>\r\n");

            }
            else if (Model.HasMultipleVariants && !Model.IsRootVariant && !Model.IsRootVariantPublished)
            {
                
                WriteLiteral("        <p>The shared fields for the variants must be published before this variant can be published.</p>\r\n");


WriteLiteral("        <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"cms-close cms-button\"");

WriteLiteral(">Close</button>\r\n        </div>\r\n");

            }
            else if (Model.HasMultipleVariants && !Model.IsRootVariant && !Model.IsDefaultVariant && !Model.HasDefaultVariantEverBeenPublished)
            {
                
                WriteLiteral("        <p>The default variant must be published before this variant can be published.</p>\r\n");

                
                WriteLiteral("        <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"cms-close cms-button\"");

WriteLiteral(">Close</button>\r\n        </div>\r\n");

            }
            else if (!Model.AllowPublish && Model.ModifiedContexts.Any() && Model.ModifiedContexts.All(o => o.WasSubmittedForApproval)
                && !Model.ExistingPublishOn.HasValue)
            {
                
                WriteLiteral("        <p>All content on this page was already submitted for approval.</p>\r\n");


WriteLiteral("        <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"cms-close cms-button\"");

WriteLiteral(">Close</button>\r\n        </div>\r\n");

            }
            else
            {
            
            WriteLiteral("        <div>\r\n");


            
            using (Html.BeginForm(editVariantRouteDictionary))
            {
                if (Model.ModifiedContexts.Any() || Model.IsExperiment)
                {
                    if (Model.IsExperiment)
                    {
                        if (Model.HasPublishesAfterExperiment)
                        {
                            
                            WriteLiteral("                            <p");

WriteLiteral(" style=\"color: red;\"");

WriteLiteral(">The original page has had new revisions since this experiment was completed. Publish" +
"ing the test variant will overwrite those revisions.</p>\r\n");


                        }
                        else
                        {
                            
                            WriteLiteral("                            <p>This will publish over the currently published version of the page.</p>\r\n");

                        }
                    }
                    else
                    {
                        
                        WriteLiteral("                        <p>The following versions of this page have changed</p>\r\n");

                    }

                    
                    WriteLiteral("                    <table");

WriteLiteral(" class=\"info-tbl\"");

WriteAttribute("style", Tuple.Create(" style=\"", 3472), Tuple.Create("\"", 3539)
, Tuple.Create(Tuple.Create("", 3480), Tuple.Create<System.Object, System.Int32>(Model.IsExperiment? "display:none;" : string.Empty
, 3480), false)
);
WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n                                <th" +
null);

WriteLiteral(" class=\"pub-lang sortable\"");

WriteLiteral(">Language</th>\r\n                                <th");

WriteLiteral(" class=\"pub-persona sortable\"");

WriteLiteral(">Customer Segment</th>\r\n                                <th");

WriteLiteral(" class=\"pub-device sortable\"");

WriteLiteral(">Device</th>\r\n                                <th");

WriteLiteral(" class=\"pub-editedBy sortable\"");

WriteLiteral(">Edited By</th>\r\n                                <th");

WriteLiteral(" class=\"pub-editedOn sortable ascending\"");

WriteLiteral(">Edited On</th>\r\n");


                                if (!Model.IsRootVariant)
                                {
                                    
                                    WriteLiteral("                                    <th></th>\r\n");

                                }

                                
                                WriteLiteral("                                <th><input");

WriteLiteral(" class=\"cms-publishContextToggleAll\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" checked /></th>\r\n                            </tr>\r\n                        </thead>" +
"\r\n                        <tbody>\r\n");

                            
                            foreach (var modifiedContext in Model.ModifiedContexts.OrderByDescending(c => c.ModifiedOn))
                            {
                                
                                WriteLiteral("                                <tr>\r\n");

                                    using (Html.BeginCollectionItem("ContextsToPublish"))
                                    {
                                        var modifiedOn = new TimeSpan(modifiedContext.ModifiedOn.UtcDateTime.Ticks - new DateTime(1970, 1, 1).Ticks).TotalMilliseconds;

                                        
                                        WriteLiteral("                                        <td");

WriteLiteral(" class=\"pub-lang clickable\"");

WriteLiteral(">");

                                        
                                        
                                        Write(modifiedContext.LanguageDescription);

                                        
                                        WriteLiteral("</td>\r\n");


                                        
                                        WriteLiteral("                                        <td");

WriteLiteral(" class=\"pub-persona clickable\"");

WriteLiteral(">");

                                        
                                        
                                        Write(modifiedContext.PersonaName);

                                        
                                        WriteLiteral("</td>\r\n");


                                        
                                        WriteLiteral("                                        <td");

WriteLiteral(" class=\"pub-device clickable\"");

WriteLiteral(">");

                                        
                                        
                                        Write(modifiedContext.DeviceType);

                                        
                                        WriteLiteral("</td>\r\n");


                                        
                                        WriteLiteral("                                        <td");

WriteLiteral(" class=\"pub-editedBy clickable\"");

WriteLiteral(">");

                                        
                                        
                                        Write(modifiedContext.ModifiedBy);

                                        
                                        WriteLiteral("</td>\r\n");


                                        
                                        WriteLiteral("                                        <td");

WriteLiteral(" class=\"pub-editedOn clickable\"");

WriteLiteral(">");


                                        
                                        WriteLiteral("<span");

WriteLiteral(" class=\"clientDateTimeDisplay\"");

WriteLiteral(" data-utcDate=\"");

                                                        
                                                        Write(modifiedOn);

                                                        
                                                        WriteLiteral("\"");

WriteLiteral("></span");

WriteLiteral("></td>\r\n");


                                        if (!Model.IsRootVariant)
                                        {
                                            
                                            WriteLiteral("                                            <td><a");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" class=\"btn-compare\"");

WriteAttribute("href", Tuple.Create(" href=\"", 5697), Tuple.Create("\"", 5861)
            
            #line 219 "..\..\Areas\ContentAdmin\Views\ContentItems\Publish.cshtml"
, Tuple.Create(Tuple.Create("", 5704), Tuple.Create<System.Object, System.Int32>(Url.Action("Compare", "ContentItems", new { pageContentKey = Model.Page.ContentKey, languageId = modifiedContext.LanguageId, personaId = modifiedContext.PersonaId, deviceType = modifiedContext.DeviceType })
            
            #line default
            #line hidden
, 5704), false)
);

WriteLiteral(">Compare</a></td>\r\n");

                                        }

                                        
                                        WriteLiteral("                                        <td");

WriteLiteral(" class=\"pub-select\"");

WriteLiteral(">\r\n");


                                            
                                            WriteLiteral("                                            ");

                                            
                                            
                                            Write(Html.Hidden("LanguageId", modifiedContext.LanguageId));

                                            
                                            WriteLiteral("\r\n");


                                            
                                            WriteLiteral("                                            ");

                                            
                                            
                                            Write(Html.Hidden("PersonaId", modifiedContext.PersonaId));

                                            
                                            WriteLiteral("\r\n");


                                            
                                            WriteLiteral("                                            ");

                                            
                                            
                                            Write(Html.Hidden("DeviceType", modifiedContext.DeviceType));

                                            
                                            WriteLiteral("\r\n");


                                            var isPublishRequested = Model.ContextsToPublish == null && (modifiedContext.WasSubmittedForApproval || Model.IsEditor) ||
                                                                     Model.ContextsToPublish != null && Model.ContextsToPublish.Any(o => o.Equals(modifiedContext));

                                            
                                            WriteLiteral("\r\n                                            <input");

WriteLiteral(" class=\"cms-publishContextToggle\"");

WriteAttribute("value", Tuple.Create(" value=\"", 6729), Tuple.Create("\"", 6754)
, Tuple.Create(Tuple.Create("", 6737), Tuple.Create<System.Object, System.Int32>(modifiedContext
, 6737), false), Tuple.Create(Tuple.Create("", 6753), Tuple.Create(".", 6753), true)
);

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ");

                                                                                                                   Write(isPublishRequested ? "checked='checked'" : "");

                                                                                                                   WriteLiteral("\r\n                                                   data-contentKey=\"");

                                                                                                                                Write(modifiedContext.Key);

                                                                                                                                WriteLiteral("\" data-isRequired=\"");

                                                                                                                                                             Write(modifiedContext.IsRequired.ToString().ToLower());

                                                                                                                                                             WriteLiteral("\" />\r\n");



                                        WriteLiteral("                                        </td>\r\n");

                                    }

                                    
                                    WriteLiteral("                                </tr>\r\n");

                                
                            }

                            
                            WriteLiteral("                        </tbody>\r\n                    </table>\r\n");


                            
                    }

                    else if (!Model.LayoutIsPublished)
                    {
                        
                        WriteLiteral("                    <p>Only the layout and general fields of this page have changed</p>\r\n");

                    }

                    
                    WriteLiteral("                <div>\r\n");


                    
                    WriteLiteral("                    ");

                    
                    
                    Write(Html.ValidationSummary(false));

                    
                    WriteLiteral("\r\n                </div>\r\n");


                    
                    WriteLiteral("                <div");

WriteLiteral(" class=\"publish-date-set clearfix\"");

WriteLiteral(">\r\n");


                    double unixTimestampPublishOn = Model.ExistingPublishOn.HasValue ?
                        new TimeSpan(Model.ExistingPublishOn.Value.UtcDateTime.Ticks - new DateTime(1970, 1, 1).Ticks).TotalMilliseconds : 0;

                    WriteLiteral("\r\n");

                    double unixTimestampRollbackOn = Model.ExistingRollbackOn.HasValue ?
                        new TimeSpan(Model.ExistingRollbackOn.Value.UtcDateTime.Ticks - new DateTime(1970, 1, 1).Ticks).TotalMilliseconds : 0;

                    WriteLiteral("\r\n");

                    bool hasExistingPublishOn = ((Model.ExistingPublishOn.HasValue && Model.AllowPublish) && (!Model.LayoutIsPublished ||
                                                                                                             (Model.ModifiedContexts != null && Model.ModifiedContexts.Any())));

                    WriteLiteral("\r\n");


                        if (Model.ExistingPublishOn.HasValue && !Model.AllowPublish)
                        {
                            
                            WriteLiteral("                        <div");

WriteLiteral(" style=\"width: 500px;\"");

WriteLiteral(">\r\n                            There is an existing publish date for <span");

WriteLiteral(" id=\"tst_publishModal_existingFuturePublishDate\"");

WriteLiteral(" class=\"clientDateDisplay\"");

WriteLiteral(" data-utcDate=\"");

                                                                         
                                                                         Write(unixTimestampPublishOn);

                                                                         
                                                                         WriteLiteral("\"");

WriteLiteral("></span>\r\n                            at <span");

WriteLiteral(" id=\"tst_publishModal_existingFuturePublishTime\"");

WriteLiteral(" class=\"clientTimeDisplay\"");

WriteLiteral(" data-utcDate=\"");

                                                                                                                          
                                                                                                                          Write(unixTimestampPublishOn);

                                                                                                                          
                                                                                                                          WriteLiteral("\"");

WriteLiteral("></span>. Only a Content Admin or Approver can clear or change a publish date.\r\n " +
"                           <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" class=\"cms-close cms-button\"");

WriteLiteral(">Cancel</button>\r\n                            </div>\r\n                        </div" +
">\r\n");


                        }
                        else if (hasExistingPublishOn)
                        {
                            
                            WriteLiteral("                        <div>\r\n                            There is an existing publish date in" +
" the future. You can publish these page<br /> versions on that date, or cancel" +
" the existing publish date.\r\n                            <button");

WriteLiteral(" class=\"cms-button tst_publishModal_clearPublishDate\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" data-postUrl=\"");

                                                                                                                   
                                                                                                                   Write(Url.Action("ClearPublish", "ContentItems"));

                                                                                                                   
                                                                                                                   WriteLiteral("\"");

WriteLiteral(">Clear Publish Date</button>\r\n                        </div>\r\n");


                        }
                        else if (Model.ExistingPublishOn.HasValue && Model.AllowPublish)
                        {
                            
                            WriteLiteral("                        <div");

WriteLiteral(" style=\"width: 500px;\"");

WriteLiteral(">\r\n                            There is an existing publish date for <span");

WriteLiteral(" id=\"tst_publishModal_existingFuturePublishDate\"");

WriteLiteral(" class=\"clientDateDisplay\"");

WriteLiteral(" data-utcDate=\"");

                                                                         
                                                                         Write(unixTimestampPublishOn);

                                                                         
                                                                         WriteLiteral("\"");

WriteLiteral("></span>\r\n                            at <span");

WriteLiteral(" id=\"tst_publishModal_existingFuturePublishTime\"");

WriteLiteral(" class=\"clientTimeDisplay\"");

WriteLiteral(" data-utcDate=\"");

                                                                                                                          
                                                                                                                          Write(unixTimestampPublishOn);

                                                                                                                          
                                                                                                                          WriteLiteral("\"");

WriteLiteral("></span>. To edit or rollback this page you must clear this publish date" +
".\r\n                            <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" class=\"cms-close cms-button\"");

WriteLiteral(">Cancel</button>\r\n                                <button");

WriteLiteral(" class=\"cms-button cms-actionButton tst_publishModal_clearPublishDate\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" data-postUrl=\"");

                                                                                                        
                                                                                                        Write(Url.Action("ClearPublish", "ContentItems"));

                                                                                                        
                                                                                                        WriteLiteral("\"");

WriteLiteral(">Clear Publish Date</button>\r\n                            </div>\r\n            " +
"            </div>\r\n");


                        }

                        
                        WriteLiteral("\r\n");




                        if (!Model.LayoutIsPublished ||
                            (Model.ModifiedContexts != null && Model.ModifiedContexts.Any()) || Model.IsExperiment)
                        {
                            if(Model.AllowPublish)
                            {

                                
                                WriteLiteral("                            <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n                                <div\r\n                                     cla" +
"ss=\"set-publish-date-time\"\r\n                                     style=\"");

                                             Write(hasExistingPublishOn ? "display:none" : "");

                                             WriteLiteral("\"\r\n                                     id=\"tst_publishModal_setPublishDateTime\"\r\n      " +
"                               >\r\n                                    <label>\r\n             " +
"                           <span>Set a publish date or range</span>\r\n                          " +
"              <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral("\r\n                                               onchange=\"$(\'.publish-date-time, .r" +
"ollback-date-time\').toggle()\"");

WriteLiteral(" />\r\n                                    </label>\r\n                                 " +
"</div>\r\n                                <div");

WriteLiteral(" class=\"publish-date-time\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n                                    <label>Publish on: </label>\r\n");


                                    if (Model.ExistingPublishOn.HasValue)
                                    {
                                        
                                        
                                        Write(Html.Hidden("PublishOn", Model.ExistingPublishOn));

                                        
                                        
                                        
                                        WriteLiteral("                                        <span");

WriteLiteral(" class=\"clientDateTimeDisplay\"");

WriteLiteral(" data-utcDate=\"");

                                                               
                                                               Write(unixTimestampPublishOn);

                                                               
                                                               WriteLiteral("\"");

WriteLiteral("></span>\r\n");


                                    }
                                    else
                                    {
                                        
                                        
                                        Write(Html.Hidden("PublishOn"));

                                        
                                        
                                        Write(Html.Hidden("UtcPublishOn"));

                                        
                                        
                                        
                                        WriteLiteral("                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"braretia-datepicker\"");

WriteLiteral(" id=\"tst_publishModal_publishOnDate\"");

WriteLiteral(" name=\"PublishOn_Date\"");

WriteLiteral(" data-mindate=\"");

                                                                       
                                                                       Write(Jalnotec.Common.Providers.DateTimeProvider.Current.Now);

                                                                       
                                                                       WriteLiteral("\"");

WriteLiteral(" placeholder=\"Date\"");

WriteAttribute("value", Tuple.Create("\r\n                                               value=\"", 12623), Tuple.Create("\"", 12771)
            
            #line 329 "..\..\Areas\ContentAdmin\Views\ContentItems\Publish.cshtml"
, Tuple.Create(Tuple.Create("", 12679), Tuple.Create<System.Object, System.Int32>(Model.PublishOn.HasValue ? Model.PublishOn.Value.Date.ToString("M/d/yyyy") : ""
            
            #line default
            #line hidden
, 12679), false)
);

WriteLiteral(" />\r\n");


                                        
                                        
                                        
                                        WriteLiteral("                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"braretia-timepicker\"");

WriteLiteral(" id=\"tst_publishModal_publishOnTime\"");

WriteLiteral(" name=\"PublishOn_Time\"");

WriteLiteral(" placeholder=\"Time\"");

WriteAttribute("value", Tuple.Create("\r\n                                               value=\"", 12935), Tuple.Create("\"", 13086)
            
            #line 330 "..\..\Areas\ContentAdmin\Views\ContentItems\Publish.cshtml"
, Tuple.Create(Tuple.Create("", 12991), Tuple.Create<System.Object, System.Int32>(Model.PublishOn.HasValue ? Model.PublishOn.Value.DateTime.ToShortTimeString() : ""
            
            #line default
            #line hidden
, 12991), false)
);

WriteLiteral(" />\r\n");


                                    }

                                    
                                    WriteLiteral("                                </div>\r\n");


                                    
                                    WriteLiteral("                                <div");

WriteLiteral(" class=\"rollback-date-time\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">\r\n                                    <label>Rollback on (optional)</label>\r\n       " +
"                             <span");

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

WriteLiteral(">\r\n                                            <span>\r\n                                " +
"                When this date and time is reached the published changes will" +
" be rolled back and the previously published version of the page will display" +
@".
                                            </span>
                                        </span>
                                    </span>
");


                                    if (Model.ExistingRollbackOn.HasValue)
                                    {
                                        
                                        
                                        Write(Html.Hidden("RollbackOn", Model.ExistingRollbackOn));

                                        
                                        
                                        
                                        WriteLiteral("                                        <span");

WriteLiteral(" class=\"clientDateTimeDisplay\"");

WriteLiteral(" data-utcDate=\"");

                                                               
                                                               Write(unixTimestampRollbackOn);

                                                               
                                                               WriteLiteral("\"");

WriteLiteral("></span>\r\n");


                                    }
                                    else
                                    {
                                        
                                        
                                        Write(Html.Hidden("RollbackOn"));

                                        
                                        
                                        Write(Html.Hidden("UtcRollbackOn"));

                                        
                                        
                                        
                                        WriteLiteral("                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"braretia-datepicker\"");

WriteLiteral(" id=\"tst_publishModal_rollbackOnDate\"");

WriteLiteral(" name=\"RollbackOn_Date\"");

WriteLiteral(" data-mindate=\"");

                                                                        
                                                                        Write(Jalnotec.Common.Providers.DateTimeProvider.Current.Now);

                                                                        
                                                                        WriteLiteral("\"");

WriteLiteral(" placeholder=\"Date\"");

WriteAttribute("value", Tuple.Create("\r\n                                               value=\"", 14869), Tuple.Create("\"", 15019)
            
            #line 384 "..\..\Areas\ContentAdmin\Views\ContentItems\Publish.cshtml"
, Tuple.Create(Tuple.Create("", 14925), Tuple.Create<System.Object, System.Int32>(Model.RollbackOn.HasValue ? Model.RollbackOn.Value.Date.ToString("M/d/yyyy") : ""
            
            #line default
            #line hidden
, 14925), false)
);

WriteLiteral(" />\r\n");


                                        
                                        
                                        
                                        WriteLiteral("                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"braretia-timepicker\"");

WriteLiteral(" id=\"tst_publishModal_rollbackOnTime\"");

WriteLiteral(" name=\"RollbackOn_Time\"");

WriteLiteral(" placeholder=\"Time\"");

WriteAttribute("value", Tuple.Create("\r\n                                               value=\"", 15185), Tuple.Create("\"", 15338)
            
            #line 385 "..\..\Areas\ContentAdmin\Views\ContentItems\Publish.cshtml"
, Tuple.Create(Tuple.Create("", 15241), Tuple.Create<System.Object, System.Int32>(Model.RollbackOn.HasValue ? Model.RollbackOn.Value.DateTime.ToShortTimeString() : ""
            
            #line default
            #line hidden
, 15241), false)
);

WriteLiteral(" />\r\n");


                                    }

                                    
                                    WriteLiteral("                                </div>\r\n");


                                    
                                    WriteLiteral("                                <button");

WriteLiteral(" class=\"cms-close cms-button\"");

WriteLiteral(">Cancel</button>\r\n                                <button");

WriteLiteral(" class=\"cms-button cms-actionButton btn-publish\"");

WriteLiteral(" id=\"tst_publishModal_publish\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" data-postUrl=\"");

                                                                                    
                                                                                    Write(Url.Action("Publish", "ContentItems", editVariantRouteDictionary));

                                                                                    
                                                                                    WriteLiteral("\"");

WriteLiteral(">Publish</button>\r\n                            </div>\r\n");


                            }
                            else

                            {

                                
                                WriteLiteral("                            <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" class=\"cms-close cms-button\"");

WriteLiteral(">Cancel</button>\r\n                                <button");

WriteLiteral(" class=\"cms-button cms-actionButton btn-publish\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" data-postUrl=\"");

                                                                                              
                                                                                              Write(Url.Action("SubmitForApproval", "ContentItems", editVariantRouteDictionary));

                                                                                              
                                                                                              WriteLiteral("\"");

WriteLiteral(">Submit For Approval</button>\r\n                            </div>\r\n");

                            }
                        }

                        
                        WriteLiteral("                </div>\r\n");



                }

                
                WriteLiteral("        </div>\r\n");

            }
            
            WriteLiteral("</div>\r\n<script>\r\n    $(\".info-tbl tbody td.clickable\").click(function () {" +
"\r\n        $(this).siblings().find(\"input[type=checkbox]\").click();\r\n    });\r\n</script>");

        }
    }
}
#pragma warning restore 1591
