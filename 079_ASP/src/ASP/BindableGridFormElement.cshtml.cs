#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Net.Mail;
    using System.Security.Authentication;
    using System.Security.Claims;
    using System.Security.Cryptography;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Helpers;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.Admin.FormBuilder;
    using Jalnotec.Admin.FormBuilder.Elements;

using Jalnotec.WebFramework.Mvc;
    
    
    #line 1 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
using Jalnotec.Admin.FormBuilder.Elements

    
    #line default
    #line hidden
    ;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Net.Mail;
    using System.Security.Authentication;
    using System.Security.Claims;
    using System.Security.Cryptography;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Helpers;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.Admin.FormBuilder;
    using Jalnotec.Admin.FormBuilder.Elements;
    using Jalnotec.WebFramework.Mvc;
    
    #line 2 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
using Jalnotec.Admin.HtmlHelpers

    
    #line default
    #line hidden
    ;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Net.Mail;
    using System.Security.Authentication;
    using System.Security.Claims;
    using System.Security.Cryptography;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Helpers;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.Admin.FormBuilder;
    using Jalnotec.Admin.FormBuilder.Elements;
    using Jalnotec.WebFramework.Mvc;
    
    #line 3 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
using Jalnotec.Admin.Helpers

    
    #line default
    #line hidden
    ;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Net.Mail;
    using System.Security.Authentication;
    using System.Security.Claims;
    using System.Security.Cryptography;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Helpers;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.Admin.FormBuilder;
    using Jalnotec.Admin.FormBuilder.Elements;
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/FormElements/BindableGridFormElement.cshtml")]
    public class _Areas_Admin_Views_Data_FormElements_BindableGridFormElement_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.FormBuilder.Elements.BindableGridFormElement>
    {
        public _Areas_Admin_Views_Data_FormElements_BindableGridFormElement_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 4 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
  
    var columnsWidths = Model.GridColumnWidths.Split(',').Select(int.Parse).ToArray();

            
            #line default
            #line hidden
WriteLiteral("\r\n<div");

WriteAttribute("class", System.Tuple.Create(" class=\"", 165), System.Tuple.Create("\"", 195)
, System.Tuple.Create(System.Tuple.Create("", 173), System.Tuple.Create<System.Object, System.Int32>(Model.CssClasses
, 173), false)
);

WriteAttribute("st-table", System.Tuple.Create(" st-table=\"", 196), System.Tuple.Create("\"", 243)
, System.Tuple.Create(System.Tuple.Create("", 207), System.Tuple.Create<System.Object, System.Int32>(Model.DisplayCollectionBinding
, 207), false)
);

WriteAttribute("st-safe-src", System.Tuple.Create(" st-safe-src=\"", 244), System.Tuple.Create("\"", 287)
, System.Tuple.Create(System.Tuple.Create("", 258), System.Tuple.Create<System.Object, System.Int32>(Model.CollectionBinding
, 258), false)
);

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n        <section");

WriteLiteral(" class=\"flex-none bindable-grid-scrollable\"");

WriteLiteral(" drag-and-scroll>\r\n            <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                <thead");

WriteLiteral(" class=\"table-header\"");

WriteLiteral(">\r\n                    <tr>\r\n");

            
            #line 18 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                         if (Model.IncludeOrderByColumn)
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <th");

WriteLiteral(" class=\"text-center column-reorder\"");

WriteAttribute("ng-class", System.Tuple.Create(" ng-class=\"", 671), System.Tuple.Create("\"", 739)
, System.Tuple.Create(System.Tuple.Create("", 682), System.Tuple.Create<System.Object, System.Int32>(Model.DisableEditBinding
, 682), false), System.Tuple.Create(System.Tuple.Create(" ", 712), System.Tuple.Create("?", 713), true), System.Tuple.Create(System.Tuple.Create(" ", 714), System.Tuple.Create("\'column-no-reorder\'", 715), true), System.Tuple.Create(System.Tuple.Create(" ", 734), System.Tuple.Create(":", 735), true), System.Tuple.Create(System.Tuple.Create(" ", 736), System.Tuple.Create("\'\'", 737), true));

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">Order</div>\r\n                            </th>\r\n");

            
            #line 24 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                        ");

            
            #line 26 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                         if (Model.IncludeEditColumn || Model.IncludeUnassignColumn || Model.IncludeAssignColumn)
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <th");

WriteLiteral(" class=\"text-center column-edit-unassign\"");

WriteAttribute("ng-hide", System.Tuple.Create(" ng-hide=\"", 1106), System.Tuple.Create("\"", 1146)
, System.Tuple.Create(System.Tuple.Create("", 1116), System.Tuple.Create<System.Object, System.Int32>(Model.DisableEditBinding
, 1116), false)
);

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">Actions</div>\r\n                            </th>\r\n");

            
            #line 32 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                        ");

            
            #line 34 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                         if (Model.IncludeIsSystemColumn)
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <th");

WriteLiteral(" class=\"text-center column-is-system\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">System</div>\r\n                            </th>\r\n");

            
            #line 38 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                        ");

            
            #line 40 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                         var i = 0;

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 41 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                         foreach (var header in Model.GridHeaders.Split(','))
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <th");

WriteLiteral(" class=\"text-left\"");

WriteAttribute("style", System.Tuple.Create(" style=\"", 1784), System.Tuple.Create("\"", 1813)
, System.Tuple.Create(System.Tuple.Create("", 1792), System.Tuple.Create("width:", 1792), true), System.Tuple.Create(System.Tuple.Create(" ", 1798), System.Tuple.Create<System.Object, System.Int32>(columnsWidths[i]
, 1799), false), System.Tuple.Create(System.Tuple.Create("", 1811), System.Tuple.Create("px", 1811), true));

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 43 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                                                                                                   Write(header);

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                            </th>\r\n");

            
            #line 45 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                            i++;
                        }

            
            #line default
            #line hidden
WriteLiteral("                    </tr>\r\n                </thead>\r\n\r\n");

            
            #line 50 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                 
                    var drag = Model.DropFunction.IsBlank() ? "false" : "true";
                    var numberOfColumns = Model.GridColumns.Split(',').Length + (Model.IncludeOrderByColumn ? 1 : 0) + (Model.IncludeEditColumn || Model.IncludeUnassignColumn || Model.IncludeAssignColumn ? 1 : 0);
                

            
            #line default
            #line hidden
WriteLiteral("\r\n                <tbody>\r\n                    <tr");

WriteAttribute("ui-on-drop", System.Tuple.Create(" ui-on-drop=\"", 2534), System.Tuple.Create("\"", 2571)
, System.Tuple.Create(System.Tuple.Create("", 2547), System.Tuple.Create<System.Object, System.Int32>(Model.DropFunction
, 2547), false)
);

WriteAttribute("drop-validate", System.Tuple.Create(" drop-validate=\"", 2572), System.Tuple.Create("\"", 2620)
, System.Tuple.Create(System.Tuple.Create("", 2588), System.Tuple.Create<System.Object, System.Int32>(Model.DropValidateFunction
, 2588), false)
);

WriteAttribute("ng-repeat", System.Tuple.Create("\r\n                        ng-repeat=\"", 2621), System.Tuple.Create("\"", 2829)
, System.Tuple.Create(System.Tuple.Create("", 2658), System.Tuple.Create("row", 2658), true), System.Tuple.Create(System.Tuple.Create(" ", 2661), System.Tuple.Create("in", 2662), true), System.Tuple.Create(System.Tuple.Create(" ", 2664), System.Tuple.Create("(filteredCollection", 2665), true), System.Tuple.Create(System.Tuple.Create(" ", 2684), System.Tuple.Create("=", 2685), true), System.Tuple.Create(System.Tuple.Create(" ", 2686), System.Tuple.Create("(", 2687), true), System.Tuple.Create(System.Tuple.Create("", 2688), System.Tuple.Create<System.Object, System.Int32>(Model.CollectionBinding
, 2688), false), System.Tuple.Create(System.Tuple.Create(" ", 2717), System.Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.CollectionFilter != "" ? "| filter:" + Model.CollectionFilter : "")
, 2718), false), System.Tuple.Create(System.Tuple.Create("", 2811), System.Tuple.Create("))", 2811), true), System.Tuple.Create(System.Tuple.Create(" ", 2813), System.Tuple.Create("track", 2814), true), System.Tuple.Create(System.Tuple.Create(" ", 2819), System.Tuple.Create("by", 2820), true), System.Tuple.Create(System.Tuple.Create(" ", 2822), System.Tuple.Create("$index", 2823), true));

WriteLiteral(">\r\n");

            
            #line 56 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                         if (Model.IncludeOrderByColumn)
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <td");

WriteLiteral(" class=\"column-reorder\"");

WriteAttribute("ng-class", System.Tuple.Create(" ng-class=\"", 2977), System.Tuple.Create("\"", 3057)
, System.Tuple.Create(System.Tuple.Create("", 2988), System.Tuple.Create<System.Object, System.Int32>(Model.DisableEditBinding
, 2988), false), System.Tuple.Create(System.Tuple.Create(" ", 3018), System.Tuple.Create("?", 3019), true), System.Tuple.Create(System.Tuple.Create(" ", 3020), System.Tuple.Create("\'text-center", 3021), true), System.Tuple.Create(System.Tuple.Create(" ", 3033), System.Tuple.Create("column-no-reorder\'", 3034), true), System.Tuple.Create(System.Tuple.Create(" ", 3052), System.Tuple.Create(":", 3053), true), System.Tuple.Create(System.Tuple.Create(" ", 3054), System.Tuple.Create("\'\'", 3055), true));

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"reorder-info\"");

WriteLiteral(">\r\n                                    <a");

WriteLiteral(" class=\"button button-icon\"");

WriteAttribute("ui-draggable", System.Tuple.Create(" ui-draggable=\"", 3186), System.Tuple.Create("\"", 3211)
, System.Tuple.Create(System.Tuple.Create("", 3201), System.Tuple.Create<System.Object, System.Int32>(drag
, 3201), false)
);

WriteLiteral(" drag=\"row\"");

WriteAttribute("ng-hide", System.Tuple.Create(" ng-hide=\"", 3223), System.Tuple.Create("\"", 3263)
, System.Tuple.Create(System.Tuple.Create("", 3233), System.Tuple.Create<System.Object, System.Int32>(Model.DisableEditBinding
, 3233), false)
);

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"fa-light fa-bars\"");

WriteLiteral("></i>\r\n                                    </a>\r\n                                    <span>{" +
"{row.");

            
            #line 64 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                                     Write(Model.OrderByColumnBinding);

            
            #line default
            #line hidden
WriteLiteral("}}</span>\r\n                                </div>\r\n                            </td>\r\n");

            
            #line 67 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                        ");

            
            #line 69 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                         if (Model.IncludeEditColumn || Model.IncludeUnassignColumn || Model.IncludeAssignColumn)
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <td");

WriteLiteral(" class=\"text-center column-edit-unassign\"");

WriteAttribute("ng-hide", System.Tuple.Create(" ng-hide=\"", 3805), System.Tuple.Create("\"", 3845)
, System.Tuple.Create(System.Tuple.Create("", 3815), System.Tuple.Create<System.Object, System.Int32>(Model.DisableEditBinding
, 3815), false)
);

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"action-buttons\"");

WriteLiteral(">\r\n");

            
            #line 73 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                                     if (Model.IncludeEditColumn)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                        <a");

WriteAttribute("ng-disabled", System.Tuple.Create(" ng-disabled=\"", 4064), System.Tuple.Create("\"", 4114)
, System.Tuple.Create(System.Tuple.Create("", 4078), System.Tuple.Create<System.Object, System.Int32>(Model.DisableEditColumnBinding
, 4078), false)
);

WriteLiteral(" class=\"button button-icon tst_editLink\"");

WriteAttribute("ng-click", System.Tuple.Create(" ng-click=\"", 4155), System.Tuple.Create("\"", 4195)
, System.Tuple.Create(System.Tuple.Create("", 4166), System.Tuple.Create<System.Object, System.Int32>(Model.EditColumnBinding
, 4166), false)
);

WriteAttribute("ng-href", System.Tuple.Create(" ng-href=\"", 4196), System.Tuple.Create("\"", 4239)
, System.Tuple.Create(System.Tuple.Create("", 4206), System.Tuple.Create<System.Object, System.Int32>(Model.EditColumnHrefBinding
, 4206), false)
);

WriteLiteral(">\r\n                                            <i");

WriteLiteral(" class=\"fa-light fa-pen\"");

WriteLiteral(" title=\"Edit\"");

WriteLiteral("></i>\r\n                                        </a>\r\n");

            
            #line 76 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                    ");

            
            #line 77 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                                     if (Model.IncludeUnassignColumn)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                        <a");

WriteLiteral(" class=\"button button-icon\"");

WriteAttribute("ng-click", System.Tuple.Create(" ng-click=\"", 4602), System.Tuple.Create("\"", 4646)
, System.Tuple.Create(System.Tuple.Create("", 4613), System.Tuple.Create<System.Object, System.Int32>(Model.UnassignColumnBinding
, 4613), false)
);

WriteLiteral(">\r\n                                            <i");

WriteLiteral(" class=\"fa-light fa-link-simple-slash\"");

WriteLiteral(" title=\"Unassign\"");

WriteLiteral("></i>\r\n                                        </a>\r\n");

            
            #line 80 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                    ");

            
            #line 81 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                                     if (Model.IncludeAssignColumn)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                        <a");

WriteLiteral(" class=\"button button-icon\"");

WriteAttribute("ng-click", System.Tuple.Create(" ng-click=\"", 5025), System.Tuple.Create("\"", 5067)
, System.Tuple.Create(System.Tuple.Create("", 5036), System.Tuple.Create<System.Object, System.Int32>(Model.AssignColumnBinding
, 5036), false)
);

WriteLiteral(">\r\n                                            <i");

WriteLiteral(" class=\"fa-light fa-link-simple\"");

WriteLiteral(" title=\"Assign\"");

WriteLiteral("></i>\r\n                                        </a>\r\n");

            
            #line 84 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                </div>\r\n                            </td>\r\n");

            
            #line 87 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                        ");

            
            #line 89 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                         if (Model.IncludeIsSystemColumn)
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <td");

WriteLiteral(" class=\"text-center column-is-system\"");

WriteLiteral(">\r\n                                <img");

WriteAttribute("ng-if", System.Tuple.Create(" ng-if=\"", 5556), System.Tuple.Create("\"", 5597)
, System.Tuple.Create(System.Tuple.Create("", 5564), System.Tuple.Create<System.Object, System.Int32>(Model.IsSystemColumnBinding
, 5564), false)
);

WriteLiteral(" src=\"/SystemResources/Images/Admin/icon-jalnotec.png\"");

WriteLiteral(" title=\"This is a system resource that may not be modified.\"");

WriteLiteral(" alt=\"This is a system resource that may not be modified.\"");

WriteLiteral(" width=\"18\"");

WriteLiteral(" height=\"19\"");

WriteLiteral(" />\r\n                            </td>\r\n");

            
            #line 95 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                        ");

            
            #line 97 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                         i = 0;

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 98 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                         foreach (var column in Model.GridColumns.Split(','))
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <td");

WriteAttribute("class", System.Tuple.Create(" class=\"", 6037), System.Tuple.Create("\"", 6083)
, System.Tuple.Create(System.Tuple.Create("", 6045), System.Tuple.Create("text-left", 6045), true), System.Tuple.Create(System.Tuple.Create(" ", 6054), System.Tuple.Create("column-", 6055), true), System.Tuple.Create(System.Tuple.Create("", 6062), System.Tuple.Create<System.Object, System.Int32>(column.ToCamelCase()
, 6062), false)
);

WriteAttribute("style", System.Tuple.Create(" style=\"", 6084), System.Tuple.Create("\"", 6113)
, System.Tuple.Create(System.Tuple.Create("", 6092), System.Tuple.Create("width:", 6092), true), System.Tuple.Create(System.Tuple.Create(" ", 6098), System.Tuple.Create<System.Object, System.Int32>(columnsWidths[i]
, 6099), false), System.Tuple.Create(System.Tuple.Create("", 6111), System.Tuple.Create("px", 6111), true));

WriteLiteral(">\r\n");

            
            #line 100 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                                 if (column == Model.LaunchLinkColumn)
                                {

            
            #line default
            #line hidden
WriteLiteral("                                    <a");

WriteAttribute("ng-hide", System.Tuple.Create(" ng-hide=\"", 6267), System.Tuple.Create("\"", 6313)
, System.Tuple.Create(System.Tuple.Create("", 6277), System.Tuple.Create<System.Object, System.Int32>(Model.DisableLaunchLinkBinding
, 6277), false)
);

WriteLiteral(" style=\"padding: 0 .5rem .4rem 0; margin: 0;\"");

WriteLiteral(" class=\"button button-icon\"");

WriteAttribute("ng-click", System.Tuple.Create("\r\n                                       ng-click=\"", 6386), System.Tuple.Create("\"", 6472)
, System.Tuple.Create(System.Tuple.Create("", 6437), System.Tuple.Create<System.Object, System.Int32>(Model.LaunchLinkColumnBinding
, 6437), false)
);

WriteAttribute("ng-href", System.Tuple.Create("\r\n                                       ng-href=\"", 6473), System.Tuple.Create("\"", 6562)
, System.Tuple.Create(System.Tuple.Create("", 6523), System.Tuple.Create<System.Object, System.Int32>(Model.LaunchLinkColumnHrefBinding
, 6523), false)
);

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"fa-light fa-up-right-from-square\"");

WriteLiteral("></i>\r\n                                    </a>\r\n");

            
            #line 104 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                                }

            
            #line default
            #line hidden
WriteLiteral("                                {{row.");

            
            #line 105 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                                  Write(column);

            
            #line default
            #line hidden
WriteLiteral("}}\r\n                            </td>\r\n");

            
            #line 107 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                            i++;
                        }

            
            #line default
            #line hidden
WriteLiteral("                    </tr>\r\n                    <tr");

WriteAttribute("ui-on-drop", System.Tuple.Create(" ui-on-drop=\"", 6928), System.Tuple.Create("\"", 6965)
, System.Tuple.Create(System.Tuple.Create("", 6941), System.Tuple.Create<System.Object, System.Int32>(Model.DropFunction
, 6941), false)
);

WriteAttribute("drop-validate", System.Tuple.Create(" drop-validate=\"", 6966), System.Tuple.Create("\"", 7014)
, System.Tuple.Create(System.Tuple.Create("", 6982), System.Tuple.Create<System.Object, System.Int32>(Model.DropValidateFunction
, 6982), false)
);

WriteLiteral("\r\n                        ng-hide=\"filteredCollection.length\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"table-empty-content\"");

WriteAttribute("colspan", System.Tuple.Create(" colspan=\"", 7134), System.Tuple.Create("\"", 7162)
, System.Tuple.Create(System.Tuple.Create("", 7144), System.Tuple.Create<System.Object, System.Int32>((numberOfColumns + 1)
, 7144), false)
);

WriteLiteral(">");

            
            #line 109 "..\..\Areas\Admin\Views\Data\FormElements\BindableGridFormElement.cshtml"
                                                                     Write(Html.Raw(Model.NoRowsMessage));

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                    </tr>\r\n                </tbody>\r\n            </table>\r" +
"\n        </section>\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
