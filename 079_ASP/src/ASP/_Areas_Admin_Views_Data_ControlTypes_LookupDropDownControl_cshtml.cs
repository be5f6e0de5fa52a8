#pragma warning disable 1591

namespace ASP
{
    #line hidden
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
    using System.Web.WebPages.Html;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/LookupDropDownControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_LookupDropDownControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.LookupDropDownControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_LookupDropDownControl_cshtml()
        {
        }
        public override void Execute()
        {
            string pluralizedEntityName = Model.ControlType.GetPluralizedEntityName(Model.PropertyDefinition);

WriteLiteral("\r\n\r\n");

            
            #line 4 "..\..\Areas\Admin\Views\Data\ControlTypes\LookupDropDownControl.cshtml"
   
		if (Model.PropertyDefinition.CanEdit && !Model.ControlType.ReadOnly)
		{

            
            #line default
            #line hidden
            
            #line 7 "..\..\Areas\Admin\Views\Data\ControlTypes\LookupDropDownControl.cshtml"
  Write(Html.Partial("FormControlContainer", new Jalnotec.Admin.Models.FormControlContainerModel { ControlTypeViewModel = Model, FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
                WriteLiteralTo(__razor_template_writer, "<isa-dropdown");

WriteLiteralTo(__razor_template_writer, " angular-controller=\"LookupDropdownController\"");

WriteAttributeTo(__razor_template_writer, "class", Tuple.Create("\r\n                                      class=\"", 537), Tuple.Create("\"", 657)
, Tuple.Create(Tuple.Create("", 584), Tuple.Create("lookup-dropdown", 584), true)
, Tuple.Create(Tuple.Create(" ", 599), Tuple.Create<System.Object, System.Int32>(Model.ControlType.DisplayWidth.ToString().ToLower(), 600), false)
);

WriteAttributeTo(__razor_template_writer, "label", Tuple.Create("\r\n                                      label=\"", 658), Tuple.Create("\"", 722)
, Tuple.Create(Tuple.Create("", 705), Tuple.Create<System.Object, System.Int32>(Model.Label, 705), false)
);

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create("\r\n                                      id=\"", 723), Tuple.Create("\"", 781)
, Tuple.Create(Tuple.Create("", 767), Tuple.Create<System.Object, System.Int32>(Model.Id, 767), false)
);

WriteAttributeTo(__razor_template_writer, "name", Tuple.Create("\r\n                                      name=\"", 782), Tuple.Create("\"", 842)
, Tuple.Create(Tuple.Create("", 828), Tuple.Create<System.Object, System.Int32>(Model.Id, 828), false)
);

WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create("\r\n                                      ng-model=\"", 843), Tuple.Create("\"", 925)
, Tuple.Create(Tuple.Create("", 893), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding, 893), false)
);

WriteAttributeTo(__razor_template_writer, "selected-value", Tuple.Create("\r\n                                      selected-value=\"", 926), Tuple.Create("\"", 1016)
, Tuple.Create(Tuple.Create("", 982), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding, 982), false)
);

WriteAttributeTo(__razor_template_writer, "sort-list", Tuple.Create("\r\n                                      sort-list=\"", 1017), Tuple.Create("\"", 1121)
, Tuple.Create(Tuple.Create("", 1068), Tuple.Create<System.Object, System.Int32>(Model.ControlType.SortList.ToString().ToLower(), 1068), false)
);

WriteAttributeTo(__razor_template_writer, "include-archived-entities", Tuple.Create("\r\n                                      include-archived-entities=\"", 1122), Tuple.Create("\"", 1257)
, Tuple.Create(Tuple.Create("", 1189), Tuple.Create<System.Object, System.Int32>(Model.ControlType.IncludeArchivedEntities.ToString().ToLower(), 1189), false)
);

            WriteLiteralTo(__razor_template_writer, "\r\n                                      ");

            
            #line 18 "..\..\Areas\Admin\Views\Data\ControlTypes\LookupDropDownControl.cshtml"
                 if (Model.PropertyDefinition.IsRequired)
                {

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "                                          ");

WriteLiteralTo(__razor_template_writer, "required=\"true\"");

WriteLiteralTo(__razor_template_writer, "\r\n");

            
            #line 20 "..\..\Areas\Admin\Views\Data\ControlTypes\LookupDropDownControl.cshtml"
                }

            
            #line default
            #line hidden
            WriteLiteralTo(__razor_template_writer, "\r\n                                      null-option-text=\"");

            
            #line 21 "..\..\Areas\Admin\Views\Data\ControlTypes\LookupDropDownControl.cshtml"
                                                    WriteTo(__razor_template_writer, Model.ControlType.NullOptionText);

            
            #line default
            #line hidden
            WriteLiteralTo(__razor_template_writer, "\"\r\n                                      pluralized-entity-name=\"");

            
            #line 22 "..\..\Areas\Admin\Views\Data\ControlTypes\LookupDropDownControl.cshtml"
                                                         WriteTo(__razor_template_writer, pluralizedEntityName);

            
            #line default
            #line hidden
            WriteLiteralTo(__razor_template_writer, "\"\r\n                                      is-disabled=\"");

            
            #line 23 "..\..\Areas\Admin\Views\Data\ControlTypes\LookupDropDownControl.cshtml"
                                             WriteTo(__razor_template_writer, Model.ControlType.IsDisabledBinding);

            
            #line default
            #line hidden
            WriteLiteralTo(__razor_template_writer, "\"\r\n                                      data-test-selector=\"");

            
            #line 24 "..\..\Areas\Admin\Views\Data\ControlTypes\LookupDropDownControl.cshtml"
                                                   WriteTo(__razor_template_writer, pluralizedEntityName);

            
            #line default
            #line hidden
            WriteLiteralTo(__razor_template_writer, "\"></isa-dropdown>\r\n");
        })}));

            
            #line default
            #line hidden

        }
		else 
		{
  Write(Html.Partial("FormControlContainer", new Jalnotec.Admin.Models.FormControlContainerModel { ControlTypeViewModel = Model, FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteLiteralTo(__razor_template_writer, "<isa-lookup-display");

WriteAttributeTo(__razor_template_writer, "pluralized-entity-name", Tuple.Create(" pluralized-entity-name=\"", 2079), Tuple.Create("\"", 2125)
, Tuple.Create(Tuple.Create("", 2104), Tuple.Create<System.Object, System.Int32>(pluralizedEntityName, 2104), false)
);

WriteAttributeTo(__razor_template_writer, "entity-id", Tuple.Create("\r\n                                            entity-id=\"", 2126), Tuple.Create("\"", 2221)
, Tuple.Create(Tuple.Create("", 2183), Tuple.Create("{{", 2183), true)
, Tuple.Create(Tuple.Create("", 2185), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding, 2185), false)
, Tuple.Create(Tuple.Create("", 2219), Tuple.Create("}}", 2219), true)
);

WriteLiteralTo(__razor_template_writer, "></isa-lookup-display>");

WriteLiteralTo(__razor_template_writer, "</div>");

WriteLiteralTo(__razor_template_writer, "\r\n");
        })}));

	}

        }
    }
}
#pragma warning restore 1591
