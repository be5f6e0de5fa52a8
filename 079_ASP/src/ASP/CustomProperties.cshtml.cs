#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;

    #line 1 "Areas/Admin/Views/Data/CustomProperties.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    
    #line 2 "Areas/Admin/Views/Data/CustomProperties.cshtml"
    using Jalnotec.Core.ApplicationDictionary;
    
    #line default
    #line hidden
    
    #line 3 "Areas/Admin/Views/Data/CustomProperties.cshtml"
    using Jalnotec.WebFramework.Helpers;
    
    #line default
    #line hidden
    
    #line 4 "Areas/Admin/Views/Data/CustomProperties.cshtml"
    using Jalnotec.Admin.Models;
    
    #line default
    #line hidden
    
    #line 6 "Areas/Admin/Views/Data/CustomProperties.cshtml"
    using HtmlExtensions = Jalnotec.WebFramework.Helpers.HtmlExtensions;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/CustomProperties.cshtml")]
    public class _Areas_Admin_Views_Data_CustomProperties_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.CustomPropertiesCollectionViewModel>
    {
        public _Areas_Admin_Views_Data_CustomProperties_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 8 "Areas/Admin/Views/Data/CustomProperties.cshtml"
  
    if (Model.CustomProperties.Count > 25)
    {

        
            #line default
            #line hidden
WriteLiteral("    <isa-child-custom-properties");

WriteAttribute("form-name", Tuple.Create(" form-name=\"", 175), Tuple.Create("\"", 208)
, Tuple.Create(Tuple.Create("", 187), Tuple.Create<System.Object, System.Int32>(Model.Form.Name, 187), false));

WriteAttribute("parent-entity-name", Tuple.Create("\r\n                                 parent-entity-name=\"", 209), Tuple.Create("\"", 294)
, Tuple.Create(Tuple.Create("", 264), Tuple.Create<System.Object, System.Int32>(((ChildCollectionViewModel)Model).ParentPropertyName, 264), false));

WriteAttribute("pluralized-parent-entity-name", Tuple.Create("\r\n                                 pluralized-parent-entity-name=\"", 295), Tuple.Create("\"", 399)
, Tuple.Create(Tuple.Create("", 361), Tuple.Create<System.Object, System.Int32>(((ChildCollectionViewModel)Model).PluralizedParentEntityName, 361), false));

WriteLiteral("\r\n                                 parent-entity-id=\"{{::entityDetailsCtrl.entityId}}\"");

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n                                 pluralized-entity-name=\"", 486), Tuple.Create("\"", 588)
, Tuple.Create(Tuple.Create("", 545), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName, 545), false));

WriteAttribute("collection-name", Tuple.Create("\r\n                                 collection-name=\"", 589), Tuple.Create("\"", 667)
, Tuple.Create(Tuple.Create("", 641), Tuple.Create<System.Object, System.Int32>(((ChildCollectionViewModel)Model).CollectionName, 641), false));

WriteAttribute("page-size", Tuple.Create("\r\n                                 page-size=\"", 668), Tuple.Create("\"", 734)
, Tuple.Create(Tuple.Create("", 714), Tuple.Create<System.Object, System.Int32>(Model.PageSize, 714), false));

WriteAttribute("properties-to-select", Tuple.Create("\r\n                                 properties-to-select=\"", 735), Tuple.Create("\"", 822)
, Tuple.Create(Tuple.Create("", 792), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect, 792), false));

WriteAttribute("default-sort", Tuple.Create("\r\n                                 default-sort=\"", 823), Tuple.Create("\"", 908)
, Tuple.Create(Tuple.Create("", 872), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty, 872), false));

WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                                 default-sort-ascending=\"", 909), Tuple.Create("\"", 1007)
, Tuple.Create(Tuple.Create("", 968), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending, 968), false));

WriteLiteral("\r\n                                 class=\"grid-block\"");

WriteAttribute("id", Tuple.Create("\r\n                                 id=\"", 1061), Tuple.Create("\"", 1136)
, Tuple.Create(Tuple.Create("", 1100), Tuple.Create("tst_", 1100), true)
, Tuple.Create(Tuple.Create("", 1104), Tuple.Create<System.Object, System.Int32>(Model.Form.Name, 1104), false)
, Tuple.Create(Tuple.Create("", 1127), Tuple.Create("ChildList", 1127), true));

WriteLiteral("></isa-child-custom-properties>\r\n");

WriteLiteral("    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 1207), Tuple.Create("\"", 1253)
, Tuple.Create(Tuple.Create("", 1212), Tuple.Create("child-entities-", 1212), true)
, Tuple.Create(Tuple.Create("", 1227), Tuple.Create<System.Object, System.Int32>(((ChildCollectionViewModel)Model).CollectionName, 1227), false));

WriteLiteral(">\r\n        <div ng-cloak ng-if=\"entityListCtrl.displayList\" class=\"grid-block\">\r\n");

WriteLiteral("            ");

            
            #line 34 "Areas/Admin/Views/Data/CustomProperties.cshtml"
       Write(Html.Partial(
                               "EntityList",
                               new EntityListModel()
                                   {
                                       PrependAdditionalColumns = Model.PrependAdditionalColumns,
                                       AdditionalColumns = (Func<object, IHtmlString>)Model.AdditionalColumns,
                                       AdditionalColumnHeaders = (Func<object, IHtmlString>)Model.AdditionalColumnHeaders,
                                       ShowTitleBar = ((ChildCollectionViewModel)Model).ShowTitleBar,
                                       ShowSelectColumn = ((ChildCollectionViewModel)Model).ShowSelectColumn,
                                       CanShowEditIcon = Model.EntityDefinition.CanEdit,
                                       EntitiesViewModel = Model,
                                       Buttons = item => new HelperResult(__razor_template_writer =>
                                       {
                                           WriteLiteralTo(__razor_template_writer, "<span");
                                           WriteLiteralTo(__razor_template_writer, " class=\"right\"");
                                           WriteLiteralTo(__razor_template_writer, ">\r\n");
                                           if (Model.Form.AllowRefresh)
                                           {
                                               WriteTo(__razor_template_writer, Html.Partial("RefreshButton"));
                                           }
                                           WriteLiteralTo(__razor_template_writer, "                </span>\r\n");
                                       })
                                   }
                               ));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("            ");

            
            #line 66 "Areas/Admin/Views/Data/CustomProperties.cshtml"
       Write(Html.Partial(
                               "EditCustomProperty"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n        <div ng-if=\"!entityListCtrl.displayList\" class=\"grid-block\">\r\n            <p class=\"list-unavailable\">");

            
            #line 69 "Areas/Admin/Views/Data/CustomProperties.cshtml"
                                   Write(string.Format(TS("This {0} needs to be saved before you may add {1}."), ((ChildCollectionViewModel)Model).ParentEntityLabel, Model.EntityDefinition.PluralizedLabel));

            
            #line default
            #line hidden
WriteLiteral("</p>\r\n        </div>\r\n    </script>\r\n");

        }
        else
        {
WriteLiteral("    <div");

WriteLiteral(" class=\"form-content\"");

WriteLiteral(">\r\n");

            
            #line 75 "Areas/Admin/Views/Data/CustomProperties.cshtml"
             foreach (var prop in Model.CustomProperties.Where(o => o.ControlType != null))
            {

                
            #line default
            #line hidden
            
            #line 77 "Areas/Admin/Views/Data/CustomProperties.cshtml"
           Write(Html.Action("GetControl", "Data", new { parentPropertyName = ((ChildCollectionViewModel)Model).ParentPropertyName, propertyName = prop.Name, area = "Admin" })); 

            
            #line default
            #line hidden
            
            #line 77 "Areas/Admin/Views/Data/CustomProperties.cshtml"
                                                                                                                                                             
            }

            
            #line default
            #line hidden
WriteLiteral("    </div>\r\n");

        }

        }
    }
}
#pragma warning restore 1591
