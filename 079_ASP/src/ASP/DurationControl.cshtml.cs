namespace ASP
{
    using System;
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
    
    using Jalnotec.WebFramework.Mvc;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/DurationControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_DurationControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.DurationControl>> {
        public _Areas_Admin_Views_Data_ControlTypes_DurationControl_cshtml() {
        }
        public override void Execute() {
			
            
            
			if (Model.PropertyDefinition.CanEdit)
			{
                bool required = Model.PropertyDefinition.IsRequired;
        Write(Html.Partial("FormControlContainer", new FormControlContainerModel()
		{ControlTypeViewModel = Model, FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<input");

WriteLiteralTo(__razor_template_writer, " type=\"number\"");

WriteLiteralTo(__razor_template_writer, " string-to-decimal");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create("\r\n                               id=\"", 453)
, Tuple.Create("\"", 504)
, Tuple.Create(Tuple.Create("", 490), Tuple.Create<System.Object, System.Int32>(Model.Id
, 490), false)
);

WriteAttributeTo(__razor_template_writer, "name", Tuple.Create("\r\n                               name=\"", 505)
, Tuple.Create("\"", 558)
, Tuple.Create(Tuple.Create("", 544), Tuple.Create<System.Object, System.Int32>(Model.Id
, 544), false)
);

WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create("\r\n                               ng-model=\"", 559)
, Tuple.Create("\"", 634)
, Tuple.Create(Tuple.Create("", 602), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
, 602), false)
);

WriteLiteralTo(__razor_template_writer, "\r\n                               step=\"any\"");

WriteLiteralTo(__razor_template_writer, "\r\n                               class=\"decimal-field-control\"");

WriteLiteralTo(__razor_template_writer, "\r\n                               ");

WriteTo(__razor_template_writer, required ? "required" : "");

WriteLiteralTo(__razor_template_writer, " />\r\n");

		})}));

			
            return;
			}
			
        Write(Html.Partial("FormControlContainer", new FormControlContainerModel()
		{ControlTypeViewModel = Model, FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");

WriteLiteralTo(__razor_template_writer, "><isa-duration");

WriteAttributeTo(__razor_template_writer, "duration", Tuple.Create(" duration=\"", 1005)
, Tuple.Create("\"", 1048)
, Tuple.Create(Tuple.Create("", 1016), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
, 1016), false)
);

WriteLiteralTo(__razor_template_writer, " /></div>\r\n");

		})}));

			
		
        }
    }
}
