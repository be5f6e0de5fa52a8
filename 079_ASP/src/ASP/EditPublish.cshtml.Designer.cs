#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Activities.Expressions;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.Web.Caching;
    using System.Web.Configuration;
    using System.Web.Helpers;
    using System.Web.Hosting;
    using System.Web.Http;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Profile;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Cart.Services;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentAdmin;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.WebFramework;
    using Jalnotec.Customers.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories;
    using Jalnotec.Plugins.Search;
    using Jalnotec.Plugins.Search.SearchUI;
    using Jalnotec.Search.Elasticsearch.Scheduling;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Extensions;
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/EditPublish.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_EditPublish_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.ContentAdmin.Models.ContentItems.EditPublishViewModel>
    {
        public _Areas_ContentAdmin_Views_ContentItems_EditPublish_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 1 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
            Html.EnableClientValidation();
            
            #line default
            #line hidden
            
            #line 2 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
            Html.EnableUnobtrusiveJavaScript();
            
            #line default
            #line hidden
            
            #line 3 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
  
    Layout = "/Areas/ContentAdmin/Views/Shared/_ModalLayout.cshtml";
    var routeData = new { 
        contentKey = Model.IsRootVariant ? (int?)Model.Page.VariantKey : Model.Page.ContentKey, 
        isExperiment = Model.IsExperiment 
    };

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");


DefineSection("ClassName", () => {
                WriteLiteral(" cms-publishModal clearfix ");
            }
            );
            
            #line 13 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
           if (Model.ExistingPublishOn.HasValue)
			{
				DefineSection("Header", () => {
                WriteLiteral(" Edit Publish Date ");
            }
            );
			}
			else
			{
				DefineSection("Header", () => {
                WriteLiteral(" Edit Rollback Date ");
            }
            );
			}

            
            #line default
            #line hidden
WriteLiteral("\r\n<div");

WriteLiteral(" id=\"tst_editPublishModal\"");

WriteLiteral(">\r\n    <div>\r\n");


            
            #line 22 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
           using (Html.BeginForm(routeData))
            {

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteLiteral(" class=\"publish-date-set clearfix\"");

WriteLiteral(">\r\n");


            
            #line 25 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                  
                    double? rollbackTicks = Model.ExistingPublishOn == null ? (double?)null : (Model.ExistingPublishOn.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds; ;

            
            #line default
            #line hidden
WriteLiteral("\r\n");


            
            #line 27 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                  
                    double? publishTicks = Model.ExistingRollbackOn == null ? (double?)null : (Model.ExistingRollbackOn.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds; ;

            
            #line default
            #line hidden
WriteLiteral("\r\n                <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n");


            
            #line 29 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                   if (Model.ExistingPublishOn.HasValue)
                    {

            
            #line default
            #line hidden
WriteLiteral("                        <div");

WriteLiteral(" class=\"publish-date-time\"");

WriteLiteral(">\r\n                            <label>Publish on: </label>\r\n");

WriteLiteral("                            ");

            
            #line 32 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                       Write(Html.Hidden("PublishOn"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                            ");

            
            #line 33 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                       Write(Html.Hidden("UtcPublishOn"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"braretia-datepicker\"");

WriteLiteral(" id=\"tst_publishModal_publishOnDate\"");

WriteLiteral(" name=\"PublishOn_Date\"");

WriteLiteral(" data-mindate=\"");

            
            #line 34 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                                                                                                                                         Write(DateTimeProvider.Current.Now);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" placeholder=\"Date\"");

WriteLiteral(" data-utcDate=\"");

            
            #line 34 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                                                                                                                                                                                 Write(rollbackTicks);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" />\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"braretia-timepicker\"");

WriteLiteral(" id=\"tst_publishModal_publishOnTime\"");

WriteLiteral(" name=\"PublishOn_Time\"");

WriteLiteral(" placeholder=\"Time\"");

WriteLiteral(" data-utcDate=\"");

            
            #line 35 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                                                                                                                                                          Write(rollbackTicks);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" />\r\n                        </div>\r\n");


            
            #line 37 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                    <div");

WriteLiteral(" class=\"rollback-date-time\"");

WriteLiteral(">\r\n                        <label>Rollback on (optional)</label>\r\n                  " +
"      <span");

WriteLiteral(" class=\"info\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" id=\"rollback-info-icon\"");

WriteLiteral(" class=\"icon\"");

WriteLiteral(" tabindex=\"0\"");

WriteLiteral(" aria-label=\"rollback info\"");

WriteLiteral(" role=\"img\"");

WriteLiteral(">&#xf05a;</span>\r\n                            <span");

WriteLiteral(" class=\"custom-tooltip\"");

WriteLiteral(" role=\"tooltip\"");

WriteLiteral(" aria-labelledby=\"rollback-info-icon\"");

WriteLiteral(">\r\n                                <span>\r\n                                    When this date and time is reached the published changes will be rolled " +
"back and the previously published version of the page will display.\r\n                                </span>\r\n                            </span>\r\n             " +
"           </span>\r\n");

WriteLiteral("                        ");

            
            #line 47 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                   Write(Html.Hidden("RollbackOn"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                        ");

            
            #line 48 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                   Write(Html.Hidden("UtcRollbackOn"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"braretia-datepicker\"");

WriteLiteral(" id=\"tst_publishModal_rollbackOnDate\"");

WriteLiteral(" name=\"RollbackOn_Date\"");

WriteLiteral(" data-mindate=\"");

            
            #line 49 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                                                                                                                                           Write(DateTimeProvider.Current.Now);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" placeholder=\"Date\"");

WriteLiteral(" data-utcDate=\"");

            
            #line 49 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                                                                                                                                                                                      Write(publishTicks);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" />\r\n                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"braretia-timepicker\"");

WriteLiteral(" id=\"tst_publishModal_rollbackOnTime\"");

WriteLiteral(" name=\"RollbackOn_Time\"");

WriteLiteral(" placeholder=\"Time\"");

WriteLiteral(" data-utcDate=\"");

            
            #line 50 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                                                                                                                                                           Write(publishTicks);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(" />\r\n                    </div>\r\n                    <div>\r\n");

WriteLiteral("                        ");

            
            #line 53 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                   Write(Html.ValidationSummary());

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </div>\r\n                    <button");

WriteLiteral(" class=\"cms-close cms-button\"");

WriteLiteral(">Cancel</button>\r\n");


            
            #line 56 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                   if (Model.ExistingPublishOn.HasValue)
                    {

            
            #line default
            #line hidden
WriteLiteral("                        <button");

WriteLiteral(" class=\"cms-button cms-btn-secondary\"");

WriteLiteral(" id=\"tst_publishModal_clearPublishDate\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" data-postUrl=\"");

            
            #line 58 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                                                                                                Write(Url.Action("ClearPublish", "ContentItems", routeData));

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">Clear Publish Date</button>\r\n");


            
            #line 59 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                    }
                    else if (Model.ExistingRollbackOn.HasValue)
                    {

            
            #line default
            #line hidden
WriteLiteral("                        <button");

WriteLiteral(" class=\"cms-button cms-btn-secondary\"");

WriteLiteral(" id=\"tst_publishModal_clearRollbackDate\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" data-postUrl=\"");

            
            #line 61 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                                                                                                Write(Url.Action("ClearRollback", "ContentItems", new { contentKey = routeData.contentKey }));

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">Clear Rollback Date</button>\r\n");


            
            #line 62 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                    <button");

WriteLiteral(" class=\"cms-button cms-actionButton btn-publish\"");

WriteLiteral(" id=\"tst_publishModal_publish\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(">Save</button>\r\n                </div>\r\n            </div>\r\n");


            
            #line 66 "..\..\Areas\ContentAdmin\Views\ContentItems\EditPublish.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
