namespace ASP {
    using System;
    using System.Web.UI;
    using Jalnotec.Admin.Models;
    using Jalnotec.WebFramework.Mvc;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/TextFieldControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_TextFieldControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.TextFieldControl>> {
        public _Areas_Admin_Views_Data_ControlTypes_TextFieldControl_cshtml() {
        }
        public override void Execute() {
            
            #line 1 "Areas/Admin/Views/Data/ControlTypes/TextFieldControl.cshtml"
             if (Model.PropertyDefinition.CanEdit)
            {
                // string property:
                var stringValidator = Model.PropertyDefinition.DataTypeValidator as Jalnotec.Admin.DataTypeValidators.StringValidator;

                if (stringValidator == null)
                {
                    throw new ArgumentException("TextFieldControl used for a non-string property.");
                }

                bool isPassword = Model.ControlType.IsPassword;

                bool disableAutocomplete = Model.ControlType.DisableAutocomplete;

                int? maxLength = stringValidator.MaxLength;

                int? minLength = stringValidator.MinLength;

                bool required = Model.PropertyDefinition.IsRequired;

                string regExp = stringValidator.RegularExpression;

                string isDisabledBinding = Model.ControlType.IsDisabledBinding;

                string focusBinding = Model.ControlType.FocusBinding;

                #line default
                #line hidden
            
            #line 40 "Areas/Admin/Views/Data/ControlTypes/TextFieldControl.cshtml"
               Write(Html.Partial("FormControlContainer", new FormControlContainerModel { ControlTypeViewModel = Model, FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
                        WriteLiteralTo(__razor_template_writer, "<input");
                        WriteAttributeTo(__razor_template_writer, "type", Tuple.Create(" type=", 1035), Tuple.Create("", 1076), Tuple.Create(Tuple.Create("", 1041), Tuple.Create<System.Object, System.Int32>(isPassword ? "password" : "text", 1041), false));
                        WriteAttributeTo(__razor_template_writer, "id", Tuple.Create("\r\n                               id=\"", 1076), Tuple.Create("\"", 1127), Tuple.Create(Tuple.Create("", 1113), Tuple.Create<System.Object, System.Int32>(Model.Id, 1113), false));
                        WriteAttributeTo(__razor_template_writer, "name", Tuple.Create("\r\n                               name=\"", 1128), Tuple.Create("\"", 1181), Tuple.Create(Tuple.Create("", 1167), Tuple.Create<System.Object, System.Int32>(Model.Id, 1167), false));
                        WriteAttributeTo(__razor_template_writer, "class", Tuple.Create("\r\n                               class=\"", 1182), Tuple.Create("\"", 1279), Tuple.Create(Tuple.Create("", 1222), Tuple.Create<System.Object, System.Int32>(Model.ControlType.DisplayWidth.ToString().ToLower(), 1222), false));
                        WriteAttributeTo(__razor_template_writer, "ng-class", Tuple.Create("\r\n                               ng-class=\"", 1280), Tuple.Create("\"", 1405),
                            Tuple.Create(Tuple.Create("", 1323), Tuple.Create("{", 1323), true),
                            Tuple.Create(Tuple.Create("", 1324), Tuple.Create<System.Object, System.Int32>(!isDisabledBinding.IsBlank() ? "'k-state-disabled': " + isDisabledBinding : "", 1324), false),
                            Tuple.Create(Tuple.Create("", 1404), Tuple.Create("}", 1404), true));
                        WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create("\r\n                               ng-model=\"", 1406), Tuple.Create("\"", 1586),
                            Tuple.Create(Tuple.Create("", 1449), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding, 1449), false),
                            Tuple.Create(Tuple.Create(" ", 1481), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ControlType.DisplayFilter != "" ? "| " + Model.ControlType.DisplayFilter : ""), 1482), false));
                        WriteLiteralTo(__razor_template_writer, "\r\n                               data-test-selector=\"");
                        WriteTo(__razor_template_writer, Model.Id);
                        WriteLiteralTo(__razor_template_writer, "\"");
                        WriteLiteralTo(__razor_template_writer, "\r\n                               ");
                        WriteLiteralTo(__razor_template_writer, !regExp.IsBlank() ? "pattern=\"" + System.Web.HttpUtility.HtmlAttributeEncode(regExp) + "\"" : "");
                        WriteLiteralTo(__razor_template_writer, "\r\n");
                        WriteTo(__razor_template_writer, maxLength > 0 ? "maxlength=" + maxLength : "");
                        WriteLiteralTo(__razor_template_writer, "\r\n");
                        WriteTo(__razor_template_writer, minLength > 0 ? "minlength=" + minLength : "");
                        WriteLiteralTo(__razor_template_writer, "\r\n");
                        WriteTo(__razor_template_writer, required ? "required" : "");
                        WriteLiteralTo(__razor_template_writer, "\r\n");
                        WriteTo(__razor_template_writer, !isDisabledBinding.IsBlank() ? "ng-disabled=" + isDisabledBinding : "");
                        WriteLiteralTo(__razor_template_writer, "\r\n");
                        WriteTo(__razor_template_writer, !focusBinding.IsBlank() ? "ng-focus=" + focusBinding : "");
                        WriteLiteralTo(__razor_template_writer, "\r\n");
                        WriteTo(__razor_template_writer, disableAutocomplete ? "autocomplete=" + (isPassword ? "new-password" : "off") : "");
                        WriteLiteralTo(__razor_template_writer, " />\r\n");
                }) }));

                #line default
                #line hidden
            
            #line 59 "Areas/Admin/Views/Data/ControlTypes/TextFieldControl.cshtml"
                                                    
            }
            else
            {

                #line default
                #line hidden
            
            #line 63 "Areas/Admin/Views/Data/ControlTypes/TextFieldControl.cshtml"
           Write(Html.Partial("FormControlContainer", new FormControlContainerModel { ControlTypeViewModel = Model, FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
                    WriteLiteralTo(__razor_template_writer, "<div");
                    WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");
                    WriteLiteralTo(__razor_template_writer, ">{{::");
                    WriteTo(__razor_template_writer, Model.EditPageModelBinding);
                    WriteLiteralTo(__razor_template_writer, " ");
                    WriteTo(__razor_template_writer, Html.Raw(Model.ControlType.DisplayFilter != "" ? "| " + Model.ControlType.DisplayFilter : ""));
                    WriteLiteralTo(__razor_template_writer, "}}</div>\r\n");
           }) }));

                #line default
                #line hidden
            
            #line 64 "Areas/Admin/Views/Data/ControlTypes/TextFieldControl.cshtml"
                                                      
            }

                #line default
                #line hidden
        }
    }
}
#pragma warning restore 1591
