#pragma warning disable 1591

namespace ASP
{
    using Jalnotec.Admin.FormBuilder.Layout;
    using Jalnotec.WebFramework.Mvc;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Home/MainMenu.cshtml")]
    public class _Areas_Admin_Views_Home_MainMenu_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<IEnumerable<MainMenuItem>>
    {
        public _Areas_Admin_Views_Home_MainMenu_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<isa-sidebar");

WriteLiteral(" ng-cloak");

WriteLiteral(">\r\n    <isa-sidebar-item");

WriteLiteral(" href=\"/admin\"");

WriteLiteral(" icon-class=\"fa-house-blank\"");

WriteAttribute("title", Tuple.Create(" title=\"", 155), Tuple.Create("\"", 179)
            
            #line 9 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
, Tuple.Create(Tuple.Create("", 163), Tuple.Create<System.Object, System.Int32>(TS.Invoke("Dashboard")
            
            #line default
            #line hidden
, 163), false)
);

WriteLiteral("></isa-sidebar-item>\r\n");

            
            #line 10 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
     foreach (var menuItem in Model)
    {
        if (!menuItem.Href.IsBlank() || (menuItem.SubmenuItems != null && menuItem.SubmenuItems.Any()))
        {

            
            #line default
            #line hidden
WriteLiteral("        <isa-sidebar-item");

WriteAttribute("icon-class", Tuple.Create(" icon-class=\"", 408), Tuple.Create("\"", 436)
            
            #line 13 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
, Tuple.Create(Tuple.Create("", 421), Tuple.Create<System.Object, System.Int32>(menuItem.IconClass
            
            #line default
            #line hidden
, 421), false)
);

WriteAttribute("title", Tuple.Create(" title=\"", 437), Tuple.Create("\"", 455)
            
            #line 13 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
, Tuple.Create(Tuple.Create("", 445), Tuple.Create<System.Object, System.Int32>(menuItem.Text
            
            #line default
            #line hidden
, 445), false)
);

WriteAttribute("href", Tuple.Create(" href=\"", 456), Tuple.Create("\"", 473)
            
            #line 13 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
, Tuple.Create(Tuple.Create("", 463), Tuple.Create<System.Object, System.Int32>(menuItem.Href
            
            #line default
            #line hidden
, 463), false)
);

WriteLiteral(">\r\n");

            
            #line 14 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
             if (menuItem.SubmenuItems != null)
            {
                

            
            #line default
            #line hidden
            
            #line 16 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
                 foreach (var subItem in menuItem.SubmenuItems)
                {
                    if (!subItem.Href.IsBlank() || (subItem.SubmenuItems != null && subItem.SubmenuItems.Any()))
                    {

            
            #line default
            #line hidden
WriteLiteral("                    <isa-sidebar-item-link");

WriteAttribute("no-sublinks", Tuple.Create(" no-sublinks=\"", 859), Tuple.Create("\"", 960)
            
            #line 18 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
, Tuple.Create(Tuple.Create("", 873), Tuple.Create<System.Object, System.Int32>((subItem.SubmenuItems == null || !subItem.SubmenuItems.Any()).ToString().ToLower()
            
            #line default
            #line hidden
, 873), false)
);

WriteAttribute("title", Tuple.Create(" title=\"", 961), Tuple.Create("\"", 983)
            
            #line 18 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
, Tuple.Create(Tuple.Create("", 969), Tuple.Create<System.Object, System.Int32>(subItem.Text
            
            #line default
            #line hidden
, 969), false)
);

WriteAttribute("href", Tuple.Create(" href=\"", 984), Tuple.Create("\"", 1005)
            
            #line 18 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
, Tuple.Create(Tuple.Create("", 991), Tuple.Create<System.Object, System.Int32>(subItem.Href
            
            #line default
            #line hidden
, 991), false)
);

WriteLiteral(">\r\n");

            
            #line 19 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
                         if (subItem.SubmenuItems != null)
                        {
                            

            
            #line default
            #line hidden
            
            #line 21 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
                             foreach (var subLink in subItem.SubmenuItems)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <isa-sidebar-item-sublink");

WriteAttribute("href", Tuple.Create(" href=\"", 1265), Tuple.Create("\"", 1289)
            
            #line 22 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
, Tuple.Create(Tuple.Create("", 1272), Tuple.Create<System.Object, System.Int32>(subLink.Href
            
            #line default
            #line hidden
, 1272), false)
);

WriteAttribute("title", Tuple.Create(" title=\"", 1290), Tuple.Create("\"", 1315)
            
            #line 22 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
, Tuple.Create(Tuple.Create("", 1298), Tuple.Create<System.Object, System.Int32>(subLink.Text
            
            #line default
            #line hidden
, 1298), false)
);

WriteLiteral(">");

            
            #line 22 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
                                                                                               Write(subLink.Text);

            
            #line default
            #line hidden
WriteLiteral("</isa-sidebar-item-sublink>\r\n");

            
            #line 23 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
                            }

            
            #line default
            #line hidden
            
            #line 24 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                    </isa-sidebar-item-link>\r\n");

            
            #line 26 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
                    }
                }

            
            #line default
            #line hidden
            
            #line 28 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"
                 
            }

            
            #line default
            #line hidden
WriteLiteral("        </isa-sidebar-item>\r\n");

            
            #line 30 "..\..\Areas\Admin\Views\Home\MainMenu.cshtml"

        }

    }

            
            #line default
            #line hidden
WriteLiteral("</isa-sidebar>");

        }
    }
}
#pragma warning restore 1591
