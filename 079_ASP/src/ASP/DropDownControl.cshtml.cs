namespace ASP
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Admin.Models;
    using System.Web.Mvc.Html;
    using X = Jalnotec.Admin.ControlTypes.DropDownControl;
    using Jalnotec.Admin.DataTypeValidators;
    using Jalnotec.Admin;
    using Jalnotec.Admin.Models;
    using System.Web.Razor;
    using System.Web.Mvc;
    using System.Linq;
    
    using Jalnotec.WebFramework.Mvc;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/DropDownControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_DropDownControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.DropDownControl>> {
        public _Areas_Admin_Views_Data_ControlTypes_DropDownControl_cshtml() {
        }
        public override void Execute() {
            if ((!(Model.DataTypeValidator is StringValidator)))
            {
                throw new ArgumentException("DropDownControl used for a non-string property.");
            }
            
            string jsListOptions = string.Join("||", Model.ControlType.GetListOptions(Model.PropertyDefinition));

WriteLiteral("\r\n\r\n");

			
            
            
			if (Model.PropertyDefinition.CanEdit)
			{
        Write(Html.Partial("FormControlContainer", new FormControlContainerModel()
		{ControlTypeViewModel = Model, FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<isa-dropdown");

WriteLiteralTo(__razor_template_writer, " angular-controller=\"StandardDropdownController\"");

WriteAttributeTo(__razor_template_writer, "class", Tuple.Create("\r\n                                      class=\"", 703)
, Tuple.Create("\"", 807)
, Tuple.Create(Tuple.Create("", 750), Tuple.Create<System.Object, System.Int32>(Model.ControlType.DisplayWidth.ToString().ToLower()
, 750), false)
);

WriteAttributeTo(__razor_template_writer, "label", Tuple.Create("\r\n                                      label=\"", 808)
, Tuple.Create("\"", 872)
, Tuple.Create(Tuple.Create("", 855), Tuple.Create<System.Object, System.Int32>(Model.Label
, 855), false)
);

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create("\r\n                                      id=\"", 873)
, Tuple.Create("\"", 931)
, Tuple.Create(Tuple.Create("", 917), Tuple.Create<System.Object, System.Int32>(Model.Id
, 917), false)
);

WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create("\r\n                                      ng-model=\"", 932)
, Tuple.Create("\"", 1014)
, Tuple.Create(Tuple.Create("", 982), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
, 982), false)
);

WriteAttributeTo(__razor_template_writer, "selected-value", Tuple.Create("\r\n                                      selected-value=\"", 1015)
, Tuple.Create("\"", 1105)
, Tuple.Create(Tuple.Create("", 1071), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
, 1071), false)
);

WriteAttributeTo(__razor_template_writer, "sort-list", Tuple.Create("\r\n                                      sort-list=\"", 1106)
, Tuple.Create("\"", 1210)
, Tuple.Create(Tuple.Create("", 1157), Tuple.Create<System.Object, System.Int32>(Model.ControlType.SortList.ToString().ToLower()
, 1157), false)
);

WriteLiteralTo(__razor_template_writer, "\r\n                                      ");

                                      if (Model.PropertyDefinition.IsRequired) {
WriteLiteralTo(__razor_template_writer, " ");

WriteLiteralTo(__razor_template_writer, " required=\"true\" ");

WriteLiteralTo(__razor_template_writer, "  ");

                                      }

WriteLiteralTo(__razor_template_writer, "\r\n                                      allow-manual-entry=\"");

WriteTo(__razor_template_writer, Model.ControlType.AllowManualEntry.ToString().ToLower());

WriteLiteralTo(__razor_template_writer, "\"\r\n                                      list-options=\"");

WriteTo(__razor_template_writer, jsListOptions);

WriteLiteralTo(__razor_template_writer, "\"\r\n                                      is-disabled=\"");

WriteTo(__razor_template_writer, Model.ControlType.IsDisabledBinding);

WriteLiteralTo(__razor_template_writer, "\"></isa-dropdown>\r\n");

		})}));

			
			
    } else {
        Write(Html.Partial("FormControlContainer", new FormControlContainerModel()
		{ControlTypeViewModel = Model, FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                            <isa-standard-display");

WriteAttributeTo(__razor_template_writer, "list-options", Tuple.Create(" list-options=\"", 1866)
, Tuple.Create("\"", 1888)
, Tuple.Create(Tuple.Create("", 1881), Tuple.Create<System.Object, System.Int32>(jsListOptions
, 1881), false)
);

WriteAttributeTo(__razor_template_writer, "entity-id", Tuple.Create(" entity-id=\"", 1889)
, Tuple.Create("\"", 1939)
, Tuple.Create(Tuple.Create("", 1901), Tuple.Create("{{", 1901), true)
, Tuple.Create(Tuple.Create("", 1903), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
, 1903), false)
, Tuple.Create(Tuple.Create("", 1937), Tuple.Create("}}", 1937), true)
);

WriteLiteralTo(__razor_template_writer, "></isa-standard-display>\r\n                        </div>\r\n");

		})}));

			
    } 

			
		
        }
    }
}
