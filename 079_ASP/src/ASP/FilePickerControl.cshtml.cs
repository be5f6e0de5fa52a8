#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/FilePickerControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_FilePickerControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.FilePickerControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_FilePickerControl_cshtml()
        {
        }
        public override void Execute()
        {
            
            
            
            #line 3 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
 if (Model.PropertyDefinition.CanEdit) {

            
            #line default
            #line hidden
            
            #line 4 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
               var stringValidator = Model.PropertyDefinition.DataTypeValidator as Jalnotec.Admin.DataTypeValidators.StringValidator;
            string regularExpression = stringValidator != null ? stringValidator.RegularExpression : null;


            
            #line default
            #line hidden
            
            #line 8 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
   Write(Html.Partial(
                    "FormControlContainer",
                    new Jalnotec.Admin.Models.FormControlContainerModel
                    {
                        ControlTypeViewModel = Model,
                        FieldContent = item => new HelperResult(__razor_template_writer => {
            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "<isa-file-picker");

WriteLiteralTo(__razor_template_writer, " type=\"file\"");

WriteAttributeTo(__razor_template_writer, "field-id", Tuple.Create("\r\n                                         field-id=\"", 540), Tuple.Create("\"", 607)
            
            #line 15 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
, Tuple.Create(Tuple.Create("", 593), Tuple.Create<System.Object, System.Int32>(Model.Id
            
            #line default
            #line hidden
, 593), false)
);

WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create("\r\n                                         ng-model=\"", 608), Tuple.Create("\"", 693)
            
            #line 15 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
, Tuple.Create(Tuple.Create("", 661), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
            
            #line default
            #line hidden
, 661), false)
);

WriteAttributeTo(__razor_template_writer, "base-path", Tuple.Create("\r\n                                         base-path=\"", 694), Tuple.Create("\"", 810)
            
            #line 15 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
, Tuple.Create(Tuple.Create("", 748), Tuple.Create<System.Object, System.Int32>(Model.PropertyDefinition.EntityDefinition.PluralizedName
            
            #line default
            #line hidden
, 748), false)
);

WriteLiteralTo(__razor_template_writer, "></isa-file-picker>\r\n");

            }),
                    }));

            
            #line default
            #line hidden
WriteLiteral("    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 877), Tuple.Create("\"", 907)
, Tuple.Create(Tuple.Create("", 882), Tuple.Create("filePicker_", 882), true)
, Tuple.Create(Tuple.Create("", 893), Tuple.Create<System.Object, System.Int32>(Model.Id
, 893), false)
);

WriteLiteral(">\r\n        <div class=\"file-picker large\">\r\n            <span class=\"inline-lab" +
"el\">\r\n                <input type=\"text\"\r\n                       id=\"");

            
            #line 20 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
                     Write(Model.Id);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                       name=\"");

            
            #line 21 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
                         Write(Model.Id);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n");

            
            #line 22 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
      
                    if (Model.PropertyDefinition.IsRequired)
                    {

            
            #line default
            #line hidden
WriteLiteral("                           ");

WriteLiteral("required=");

            
            #line 25 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
                      Write(TS("required"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 26 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("                       ng-model=\"filePickerCtrl.path\"\r\n                       data" +
"-pattern=\"");

            
            #line 28 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
                             Write(regularExpression);

            
            #line default
            #line hidden
WriteLiteral("\" />\r\n                <button type=\"button\" class=\"button\" ng-click=\"filePickerCtrl." +
"openPopup()\" ng-disabled=\"");

            
            #line 29 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
                                                                                 Write((!Model.PropertyDefinition.CanEdit).ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral("\">");

            
            #line 29 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
                                                                                                                                                       Write(TS("Browse"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            </span>\r\n        </div>\r\n    </script>\r\n");

            
            #line 33 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
 } else {

            
            #line default
            #line hidden
            
            #line 34 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
   Write(Html.Partial(
                    "FormControlContainer",
                    new Jalnotec.Admin.Models.FormControlContainerModel
                    {
                        ControlTypeViewModel = Model,
                        FieldContent = item => new HelperResult(__razor_template_writer => {
            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");

WriteLiteralTo(__razor_template_writer, ">{{::");

            
            #line 40 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
                                                    WriteTo(__razor_template_writer, Model.EditPageModelBinding);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "}}</div>\r\n");

            }),
                    }));

            
            #line default
            #line hidden
            
            #line 43 "..\..\Areas\Admin\Views\Data\ControlTypes\FilePickerControl.cshtml"
}

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
