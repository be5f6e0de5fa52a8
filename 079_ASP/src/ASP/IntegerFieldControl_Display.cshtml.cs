#pragma warning disable 1591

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
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Admin.ControlTypes;
    using Jalnotec.Admin.DataTypeValidators;
    using Jalnotec.Admin.Models;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.WebPages;
    using Jalnotec.Data.Entities;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/IntegerFieldControl_Display.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_IntegerFieldControl_Display_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.IntegerFieldControl>>
    {
        public override void Execute()
        {
            if (Model.ControlType.PositiveNegativeColors)
            {
WriteLiteral("    <span");

WriteAttribute("ng-class", Tuple.Create(" ng-class=\"", 163), Tuple.Create("\"", 304)
, Tuple.Create(Tuple.Create("", 174), Tuple.Create("{", 174), true)
, Tuple.Create(Tuple.Create(" ", 175), Tuple.Create("\'input-number-positive\'", 176), true)
, Tuple.Create(Tuple.Create(" ", 199), Tuple.Create(":", 200), true)
, Tuple.Create(Tuple.Create(" ", 201), Tuple.Create<System.Object, System.Int32>(
#line 51 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl_Display.cshtml"
                                                                                            Model.ListPageModelBinding

#line default
#line hidden
, 202), false)
, Tuple.Create(Tuple.Create(" ", 234), Tuple.Create(">", 235), true)
, Tuple.Create(Tuple.Create(" ", 236), Tuple.Create("0,", 237), true)
, Tuple.Create(Tuple.Create(" ", 239), Tuple.Create("\'input-number-negative\'", 240), true)
, Tuple.Create(Tuple.Create(" ", 263), Tuple.Create(":", 264), true)
, Tuple.Create(Tuple.Create(" ", 265), Tuple.Create<System.Object, System.Int32>(
#line 51 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl_Display.cshtml"
                                                                                                                                                             Model.ListPageModelBinding

#line default
#line hidden
, 266), false)
, Tuple.Create(Tuple.Create(" ", 298), Tuple.Create("<", 299), true)
, Tuple.Create(Tuple.Create(" ", 300), Tuple.Create("0", 301), true)
, Tuple.Create(Tuple.Create(" ", 302), Tuple.Create("}", 303), true)
);

WriteLiteral(">{{");

            
            #line 51 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl_Display.cshtml"
                                                                                                                                                                             Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral(" | number}}</span>\r\n");

            }
            else
            {
WriteLiteral("    ");

WriteLiteral("{{::");

            
            #line 55 "..\..\Areas\Admin\Views\Data\ControlTypes\IntegerFieldControl_Display.cshtml"
    Write(Model.ListPageModelBinding);

            
            #line default
            #line hidden
WriteLiteral(" | number }}");

WriteLiteral("\r\n");

            }
        }
    }
}
#pragma warning restore 1591
