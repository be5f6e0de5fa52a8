#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Areas\Admin\Views\Data\ControlTypes\CkEditorControl.cshtml"
    using System;
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    
    #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\CkEditorControl.cshtml"
    using System.Web.WebPages;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/CkEditorControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_CkEditorControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.CkEditorControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_CkEditorControl_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 7 "..\..\Areas\Admin\Views\Data\ControlTypes\CkEditorControl.cshtml"
  
    var stringValidator = Model.PropertyDefinition.DataTypeValidator as Jalnotec.Admin.DataTypeValidators.StringValidator;
    var maxLength = stringValidator?.MaxLength ?? -1;
    var minLength = stringValidator?.MinLength ?? -1;
    var required = Model.PropertyDefinition.IsRequired;
    var regExp = stringValidator?.RegularExpression;

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 15 "..\..\Areas\Admin\Views\Data\ControlTypes\CkEditorControl.cshtml"
Write(Html.Partial("FormControlContainer", new Jalnotec.Admin.Models.FormControlContainerModel
{
    ControlTypeViewModel = Model,
    FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<textarea");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 656), Tuple.Create("\"", 675)
, Tuple.Create(Tuple.Create("", 661), Tuple.Create<System.Object, System.Int32>(Model.Id
, 661), false)
);

WriteAttributeTo(__razor_template_writer, "name", Tuple.Create("\r\n                              name=\"", 676), Tuple.Create("\"", 728)
, Tuple.Create(Tuple.Create("", 714), Tuple.Create<System.Object, System.Int32>(Model.Id
, 714), false)
);

WriteAttributeTo(__razor_template_writer, "class", Tuple.Create("\r\n                              class=\"", 729), Tuple.Create("\"", 825)
, Tuple.Create(Tuple.Create("", 768), Tuple.Create<System.Object, System.Int32>(Model.ControlType.DisplayWidth.ToString().ToLower()
, 768), false)
);

WriteLiteralTo(__razor_template_writer, "\r\n                              ck-editor");

WriteAttributeTo(__razor_template_writer, "min-rows", Tuple.Create("\r\n                              min-rows=\"", 867), Tuple.Create("\"", 940)
, Tuple.Create(Tuple.Create("", 909), Tuple.Create<System.Object, System.Int32>(Model.ControlType.MinRows
, 909), false)
);

WriteAttributeTo(__razor_template_writer, "max-rows", Tuple.Create("\r\n                              max-rows=\"", 941), Tuple.Create("\"", 1014)
, Tuple.Create(Tuple.Create("", 983), Tuple.Create<System.Object, System.Int32>(Model.ControlType.MaxRows
, 983), false)
);

WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create("\r\n                              ng-model=\"", 1015), Tuple.Create("\"", 1089)
, Tuple.Create(Tuple.Create("", 1057), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
, 1057), false)
);

WriteLiteralTo(__razor_template_writer, "\r\n                              ng-if=\"isTabActive === undefined || isTabActive\"");

WriteLiteralTo(__razor_template_writer, "\r\n                              ");

WriteLiteralTo(__razor_template_writer, !regExp.IsBlank() ? "pattern=\"" + HttpUtility.HtmlAttributeEncode(regExp) + "\"" : "");

WriteLiteralTo(__razor_template_writer, "\r\n");

WriteTo(__razor_template_writer, maxLength > 0 ? "maxlength=" + maxLength.ToString() : "");

WriteLiteralTo(__razor_template_writer, "\r\n");

WriteTo(__razor_template_writer, minLength > 0 ? "minlength=" + minLength.ToString() : "");

WriteLiteralTo(__razor_template_writer, "\r\n");

WriteTo(__razor_template_writer, required ? "required" : "");

WriteLiteralTo(__razor_template_writer, "></textarea>\r\n");

})
}));

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
