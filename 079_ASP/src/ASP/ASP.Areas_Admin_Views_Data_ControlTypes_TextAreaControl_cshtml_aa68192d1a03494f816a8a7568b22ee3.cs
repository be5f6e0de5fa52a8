namespace ASP {
    using System;
    using System.Linq;
    using System.Web.UI;
    using Jalnotec.Admin.Models;
    using Jalnotec.WebFramework.Mvc;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/TextAreaControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_TextAreaControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.TextAreaControl>> {
        public _Areas_Admin_Views_Data_ControlTypes_TextAreaControl_cshtml() {
        }
        public override void Execute() {
            
            #line 1 "Areas/Admin/Views/Data/ControlTypes/TextAreaControl.cshtml"
             if (Model.PropertyDefinition.CanEdit)
            {
                var stringValidator = Model.PropertyDefinition.DataTypeValidator as Jalnotec.Admin.DataTypeValidators.StringValidator;

                int? maxLength = stringValidator != null ? stringValidator.MaxLength : -1;

                int? minLength = stringValidator != null ? stringValidator.MinLength : -1;

                bool required = Model.PropertyDefinition.IsRequired;

                string regExp = stringValidator != null ? stringValidator.RegularExpression : null;

                #line default
                #line hidden
            
            #line 15 "Areas/Admin/Views/Data/ControlTypes/TextAreaControl.cshtml"
          
                    var optiAISettings = new Jalnotec.Core.Plugins.OptiAI.OptiAISettings();
                    var hasDataToGenerateDescription = optiAISettings.AppKey != null && optiAISettings.AppSecret != null && optiAISettings.Url != null;
                    var isProduct = Request.Path.Split('/').SkipWhile(x => x != "products").Skip(1).FirstOrDefault() != null;
                    var optiAISystemSettings = Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Core.Plugins.OptiAI.OptiAISystemSettings>();

                    var showProductMetaDataGeneration = hasDataToGenerateDescription && isProduct && optiAISystemSettings.ProductDescriptionGeneration && Model != null && (Model.PropertyDefinition.Name.EqualsIgnoreCase("metaDescription") || Model.PropertyDefinition.Name.EqualsIgnoreCase("metaKeywords"));

                #line default
                #line hidden
            
            #line 22 "Areas/Admin/Views/Data/ControlTypes/TextAreaControl.cshtml"
               Write(Html.Partial("FormControlContainer", new FormControlContainerModel
                {
                    ControlTypeViewModel = Model,
                    FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
                        WriteLiteralTo(__razor_template_writer, "<textarea");
                        WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 1632), Tuple.Create("\"", 1651), Tuple.Create(Tuple.Create("", 1637), Tuple.Create<System.Object, System.Int32>(Model.Id, 1637), false));
                        WriteAttributeTo(__razor_template_writer, "name", Tuple.Create("\r\n                                  name=\"", 1652), Tuple.Create("\"", 1708), Tuple.Create(Tuple.Create("", 1694), Tuple.Create<System.Object, System.Int32>(Model.Id, 1694), false));
                        WriteAttributeTo(__razor_template_writer, "class", Tuple.Create("\r\n                                  class=\"", 1709), Tuple.Create("\"", 1809), Tuple.Create(Tuple.Create("", 1752), Tuple.Create<System.Object, System.Int32>(Model.ControlType.DisplayWidth.ToString().ToLower(), 1752), false));
                        WriteLiteralTo(__razor_template_writer, "\r\n                                  msd-elastic");
                        WriteAttributeTo(__razor_template_writer, "min-rows", Tuple.Create("\r\n                                  min-rows=\"", 1857), Tuple.Create("\"", 1934), Tuple.Create(Tuple.Create("", 1903), Tuple.Create<System.Object, System.Int32>(Model.ControlType.MinRows, 1903), false));
                        WriteAttributeTo(__razor_template_writer, "max-rows", Tuple.Create("\r\n                                  max-rows=\"", 1935), Tuple.Create("\"", 2012), Tuple.Create(Tuple.Create("", 1981), Tuple.Create<System.Object, System.Int32>(Model.ControlType.MaxRows, 1981), false));
                        WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create("\r\n                                  ng-model=\"", 2013), Tuple.Create("\"", 2091), Tuple.Create(Tuple.Create("", 2059), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding, 2059), false));
                        WriteLiteralTo(__razor_template_writer, "\r\n                                  ");
                        WriteLiteralTo(__razor_template_writer, !regExp.IsBlank() ? "pattern=\"" + System.Web.HttpUtility.HtmlAttributeEncode(regExp) + "\"" : "");
                        WriteLiteralTo(__razor_template_writer, "\r\n");
                        WriteTo(__razor_template_writer, maxLength > 0 ? "maxlength=" + maxLength : "");
                        WriteLiteralTo(__razor_template_writer, "\r\n");
                        WriteTo(__razor_template_writer, minLength > 0 ? "minlength=" + minLength : "");
                        WriteLiteralTo(__razor_template_writer, "\r\n");
                        WriteTo(__razor_template_writer, required ? "required" : "");
                        WriteLiteralTo(__razor_template_writer, "></textarea>");
                    }),
                    ShowProductMetaDataGeneration = showProductMetaDataGeneration
                }));

                #line default
                #line hidden
            
            #line 42 "Areas/Admin/Views/Data/ControlTypes/TextAreaControl.cshtml"
                                                                                                                                                                                         
            }
            else
            {

                #line default
                #line hidden
            
            #line 46 "Areas/Admin/Views/Data/ControlTypes/TextAreaControl.cshtml"
           Write(Html.Partial("FormControlContainer", new FormControlContainerModel
           {
                ControlTypeViewModel = Model,
                FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
                    WriteLiteralTo(__razor_template_writer, "<div");
                    WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");
                    WriteAttributeTo(__razor_template_writer, "style", Tuple.Create(" style=\"", 2678), Tuple.Create("\"", 2715), Tuple.Create(Tuple.Create("", 2686), Tuple.Create<System.Object, System.Int32>(Model.ControlType.Style, 2686), false));
                    WriteLiteralTo(__razor_template_writer, ">{{::");
                    WriteTo(__razor_template_writer, Model.EditPageModelBinding);
                    WriteLiteralTo(__razor_template_writer, "}}</div>\r\n");
                })
            }));

                #line default
                #line hidden
            
            #line 52 "Areas/Admin/Views/Data/ControlTypes/TextAreaControl.cshtml"
                                                                                                                                  
            }

                #line default
                #line hidden
        }
    }
}
#pragma warning restore 1591
