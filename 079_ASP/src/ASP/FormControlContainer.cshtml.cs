#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    
    using System.Web;
    
#line 1 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
using System.Web.Mvc.Html;

#line default
#line hidden
    using System.Web.Security;
    using System.Web.UI;
    
    using System.Web.WebPages;

[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/FormControlContainer.cshtml")]
    public class _Areas_Admin_Views_Data_FormControlContainer_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.FormControlContainerModel>
    {
        public System.Web.WebPages.HelperResult ErrorMessage(string errorType, string message)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <span");

WriteAttributeTo(__razor_helper_writer, "ng-message", Tuple.Create(" ng-message=\"", 6883), Tuple.Create("\"", 6906)
, Tuple.Create(Tuple.Create("", 6896), Tuple.Create<System.Object, System.Int32>(errorType
, 6896), false)
);

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 6907), Tuple.Create("\"", 6964)
, Tuple.Create(Tuple.Create("", 6912), Tuple.Create("tst_", 6912), true)
, Tuple.Create(Tuple.Create("", 6916), Tuple.Create<System.Object, System.Int32>(this.Model.ControlTypeViewModel.Id
, 6916), false)
, Tuple.Create(Tuple.Create("", 6953), Tuple.Create("_", 6953), true)
, Tuple.Create(Tuple.Create("", 6954), Tuple.Create<System.Object, System.Int32>(errorType
, 6954), false)
);

WriteLiteralTo(__razor_helper_writer, "><i");

WriteLiteralTo(__razor_helper_writer, " class=\"fa-light fa-triangle-exclamation\"");

WriteLiteralTo(__razor_helper_writer, "></i> ");

WriteTo(__razor_helper_writer, message);

WriteLiteralTo(__razor_helper_writer, "</span>\r\n");
});
        }
        
        public System.Web.WebPages.HelperResult RenderToolTip(bool afterLabel = false)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <a");

WriteLiteralTo(__razor_helper_writer, " href=\"javascript:void(0)\"");

WriteAttributeTo(__razor_helper_writer, "ng-hide", Tuple.Create("\r\n       ng-hide=\"", 7120), Tuple.Create("\"", 7251)
, Tuple.Create(Tuple.Create("", 7138), Tuple.Create<System.Object, System.Int32>(this.Model.ControlTypeViewModel.AngularControllerName
, 7138), false)
, Tuple.Create(Tuple.Create("", 7194), Tuple.Create(".isTooltipHidden(\'", 7194), true)
, Tuple.Create(Tuple.Create("", 7212), Tuple.Create<System.Object, System.Int32>(this.Model.ControlTypeViewModel.Name
, 7212), false)
, Tuple.Create(Tuple.Create("", 7249), Tuple.Create("\')", 7249), true)
);

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create("\r\n       class=\"", 7252), Tuple.Create("\"", 7366)
, Tuple.Create(Tuple.Create("", 7268), Tuple.Create("button", 7268), true)
, Tuple.Create(Tuple.Create(" ", 7274), Tuple.Create("button-icon", 7275), true)
, Tuple.Create(Tuple.Create(" ", 7286), Tuple.Create("tst_tooltip_", 7287), true)
, Tuple.Create(Tuple.Create("", 7299), Tuple.Create<System.Object, System.Int32>(this.Model.ControlTypeViewModel.Name
, 7299), false)
, Tuple.Create(Tuple.Create("", 7338), Tuple.Create<System.Object, System.Int32>(afterLabel ? " help" : ""
, 7338), false)
);

WriteLiteralTo(__razor_helper_writer, "\r\n       isa-tool-tip");

WriteAttributeTo(__razor_helper_writer, "content", Tuple.Create("\r\n       content=\"", 7388), Tuple.Create("\"", 7464)
, Tuple.Create(Tuple.Create("", 7406), Tuple.Create<System.Object, System.Int32>(TS(this.Model.ControlTypeViewModel.PropertyDefinition.ToolTip)
, 7406), false)
);

WriteLiteralTo(__razor_helper_writer, "\r\n       position=\"top center\"");

WriteLiteralTo(__razor_helper_writer, "\r\n       offset=\"0 -2px\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <i");

WriteLiteralTo(__razor_helper_writer, " class=\"fa-light fa-circle-question\"");

WriteLiteralTo(__razor_helper_writer, "></i>\r\n    </a>\r\n");
});
        }
        public _Areas_Admin_Views_Data_FormControlContainer_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("<div");

WriteLiteral(" class=\"grid-block form-control\"");

WriteLiteral(">\r\n");

            
            #line 14 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
     if (Model.ControlTypeViewModel == null || !Model.ControlTypeViewModel.IsAlignLeft)
    {
        

WriteLiteral("        <div");

WriteLiteral(" class=\"medium-3 grid-block\"");

WriteLiteral(">\r\n");

            
            #line 16 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
            
            #line default
            #line hidden
            
            #line 16 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
             if (Model.LabelContent != null)
            {
                
            #line default
            #line hidden
            
            #line 18 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
           Write(Model.LabelContent(null));

            
            #line default
            #line hidden
            
            #line 18 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                    ;
            }
            else if (Model.ControlTypeViewModel != null)
            {

WriteLiteral("                <label");

WriteAttribute("for", Tuple.Create(" for=\"", 503), Tuple.Create("\"", 544)
            
            #line 20 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
, Tuple.Create(Tuple.Create("", 509), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.Id
, 509), false)
);

WriteLiteral(">");

            
            #line 20 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                   Write(TS(Model.ControlTypeViewModel.Label));

            
            #line default
            #line hidden
WriteLiteral(" ");

            
            #line 20 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                                                              Write(Html.Partial("RequiredLabel", (object) Model.ControlTypeViewModel));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n");

            
            #line 21 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                
            #line default
            #line hidden
            
            #line 21 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                 if (!Model.ControlTypeViewModel.PropertyDefinition.ToolTip.IsBlank() && Model.ControlTypeViewModel.PropertyDefinition.ToolTipAfterLabel)
                {
                    
            #line default
            #line hidden
            
            #line 23 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
               Write(RenderToolTip(afterLabel: true));

            
            #line default
            #line hidden
            
            #line 23 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                    ;
                }
            }

            
            #line default
            #line hidden
WriteLiteral("        </div>\r\n");

            
            #line 26 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 28 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
    var hasLabel = !string.IsNullOrEmpty(Model.ControlTypeViewModel?.Label);

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    <div");

WriteAttribute("class", Tuple.Create(" class=\"", 1104), Tuple.Create("\"", 1241)
, Tuple.Create(Tuple.Create("", 1112), Tuple.Create("medium-9", 1112), true)
, Tuple.Create(Tuple.Create(" ", 1120), Tuple.Create("grid-block", 1121), true)
, Tuple.Create(Tuple.Create(" ", 1131), Tuple.Create("vertical", 1132), true)
            
            #line 31 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
, Tuple.Create(Tuple.Create(" ", 1140), Tuple.Create<System.Object, System.Int32>(hasLabel || Model.LabelContent != null ? "form-control__control-padding" : string.Empty
, 1141), false)
);

WriteLiteral(">\r\n        <div>\r\n            <div");

WriteLiteral(" class=\"grid-block noscroll form-control-content\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 33 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
           Write(Model.FieldContent(null));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 35 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                
            
            #line default
            #line hidden
            
            #line 35 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                  
                

            
            #line default
            #line hidden
            
            #line 36 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                 if (Model.ControlTypeViewModel != null)
                {
                    
            #line default
            #line hidden
            
            #line 38 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
               
                    
            #line default
            #line hidden
            
            #line 38 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                     if (Model.ShowProductMetaDataGeneration)
                    {

WriteLiteral("                        <button");

WriteLiteral(" class=\"button tertiary generate-button\"");

WriteAttribute("ng-click", Tuple.Create("\r\n                                ng-click=\"", 1621), Tuple.Create("\"", 1853)
            
            #line 40 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
, Tuple.Create(Tuple.Create("", 1665), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.AngularControllerName
, 1665), false)
, Tuple.Create(Tuple.Create("", 1721), Tuple.Create(".generateMetaData(", 1721), true)
            
            #line 40 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                     , Tuple.Create(Tuple.Create("", 1739), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.PropertyDefinition.Name.EqualsIgnoreCase("metaDescription") ? "true" : "false"
, 1739), false)
, Tuple.Create(Tuple.Create("", 1852), Tuple.Create(")", 1852), true)
);

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fa-light fa-sparkles button-dropdown-icon\"");

WriteLiteral("></i>{{");

            
            #line 41 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                      Write(Model.ControlTypeViewModel.AngularControllerName);

            
            #line default
            #line hidden
WriteLiteral(".model.");

            
            #line 41 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                                  Write(Model.ControlTypeViewModel.PropertyDefinition.Name);

            
            #line default
            #line hidden
WriteLiteral(" ? \'");

            
            #line 41 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                                                                                                     Write(TS("Regenerate"));

            
            #line default
            #line hidden
WriteLiteral("\' : \'");

            
            #line 41 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                                                                                                                                                     Write(TS("Generate"));

            
            #line default
            #line hidden
WriteLiteral("\'}}\r\n                        </button>\r\n");

            
            #line 43 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                    }

            
            #line default
            #line hidden
            
            #line 44 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                    if (Model.ControlTypeViewModel.PropertyDefinition.IsTranslatable && Model.ControlTypeViewModel.ShowEditTranslation && Model.ControlTypeViewModel.PropertyDefinition.CanEdit)
                    {
                        
            #line default
            #line hidden
            
            #line 46 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                   var label = Model.ControlTypeViewModel.Label.StartsWith("{{") ? Model.ControlTypeViewModel.Label.Replace("{{", "").Replace("}}", "") : "\'" + TS(Model.ControlTypeViewModel.Label) + "\'";

            
            #line default
            #line hidden
WriteLiteral("                        <a");

WriteAttribute("id", Tuple.Create(" id=\"", 2654), Tuple.Create("\"", 2816)
, Tuple.Create(Tuple.Create("", 2659), Tuple.Create("tst_disabled_translate_", 2659), true)
            
            #line 47 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
, Tuple.Create(Tuple.Create("", 2682), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.PropertyDefinition.EntityDefinition.Name
, 2682), false)
, Tuple.Create(Tuple.Create("", 2757), Tuple.Create("_", 2757), true)
            
            #line 47 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                                           , Tuple.Create(Tuple.Create("", 2758), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.PropertyDefinition.Name
, 2758), false)
);

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"button button-icon\"");

WriteAttribute("ng-show", Tuple.Create("\r\n                            ng-show=\"", 2870), Tuple.Create("\"", 2979)
            
            #line 49 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
, Tuple.Create(Tuple.Create("", 2909), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.AngularControllerName
, 2909), false)
, Tuple.Create(Tuple.Create("", 2965), Tuple.Create(".isNewEntity()", 2965), true)
);

WriteLiteral(" disabled>\r\n                            <i");

WriteLiteral(" class=\"fa-light fa-language\"");

WriteLiteral(" title=\"Translate\"");

WriteLiteral(" ></i>\r\n                        </a>\r\n");

WriteLiteral("                        <a");

WriteAttribute("id", Tuple.Create(" id=\"", 3133), Tuple.Create("\"", 3286)
, Tuple.Create(Tuple.Create("", 3138), Tuple.Create("tst_translate_", 3138), true)
            
            #line 53 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
, Tuple.Create(Tuple.Create("", 3152), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.PropertyDefinition.EntityDefinition.Name
, 3152), false)
, Tuple.Create(Tuple.Create("", 3227), Tuple.Create("_", 3227), true)
            
            #line 53 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                                     , Tuple.Create(Tuple.Create("", 3228), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.PropertyDefinition.Name
, 3228), false)
);

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"button button-icon\"");

WriteAttribute("ng-show", Tuple.Create("\r\n                            ng-show=\"", 3340), Tuple.Create("\"", 3450)
, Tuple.Create(Tuple.Create("", 3379), Tuple.Create("!", 3379), true)
            
            #line 55 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
, Tuple.Create(Tuple.Create("", 3380), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.AngularControllerName
, 3380), false)
, Tuple.Create(Tuple.Create("", 3436), Tuple.Create(".isNewEntity()", 3436), true)
);

WriteAttribute("ng-click", Tuple.Create("\r\n                            ng-click=\"", 3451), Tuple.Create("\"", 3713)
            
            #line 56 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
, Tuple.Create(Tuple.Create("", 3491), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.AngularControllerName
, 3491), false)
, Tuple.Create(Tuple.Create("", 3547), Tuple.Create(".editTranslation($event,", 3547), true)
            
            #line 56 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                 , Tuple.Create(Tuple.Create(" ", 3571), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.EditPageModelBinding
, 3572), false)
            
            #line 56 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                                 , Tuple.Create(Tuple.Create("", 3625), Tuple.Create(",", 3625), true)
, Tuple.Create(Tuple.Create(" ", 3626), Tuple.Create("\'", 3627), true)
            
            #line 56 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                       , Tuple.Create(Tuple.Create("", 3628), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.Name
, 3628), false)
, Tuple.Create(Tuple.Create("", 3665), Tuple.Create("\',", 3665), true)
            
            #line 56 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                                          , Tuple.Create(Tuple.Create(" ", 3667), Tuple.Create<System.Object, System.Int32>(label
, 3668), false)
            
            #line 56 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                                              , Tuple.Create(Tuple.Create("", 3674), Tuple.Create(",", 3674), true)
, Tuple.Create(Tuple.Create(" ", 3675), Tuple.Create("\'", 3676), true)
            
            #line 56 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                                             , Tuple.Create(Tuple.Create("", 3677), Tuple.Create<System.Object, System.Int32>(Model.AdditionalData
, 3677), false)
, Tuple.Create(Tuple.Create("", 3703), Tuple.Create("\'", 3703), true)
, Tuple.Create(Tuple.Create(" ", 3704), Tuple.Create("||", 3705), true)
, Tuple.Create(Tuple.Create(" ", 3707), Tuple.Create("\'{}\')", 3708), true)
);

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fa-light fa-language\"");

WriteLiteral(" title=\"Translate\"");

WriteLiteral("></i>\r\n                        </a>\r\n");

            
            #line 59 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                    }
                
            
            #line default
            #line hidden
            
            #line 61 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                 if (!Model.ControlTypeViewModel.PropertyDefinition.ToolTip.IsBlank() && !Model.ControlTypeViewModel.PropertyDefinition.ToolTipAfterLabel)
                {
                    
            #line default
            #line hidden
            
            #line 63 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
               Write(RenderToolTip());

            
            #line default
            #line hidden
            
            #line 63 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                  ;
                }
            }

            
            #line default
            #line hidden
WriteLiteral("            </div>\r\n        </div>\r\n\r\n");

            
            #line 68 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
            
            #line default
            #line hidden
            
            #line 68 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
             if (Model.ControlTypeViewModel != null)
            {

WriteLiteral("            <div");

WriteLiteral(" class=\"error-messages\"");

WriteAttribute("ng-messages", Tuple.Create("\r\n                 ng-messages=\"", 4287), Tuple.Create("\"", 4428)
            
            #line 70 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
, Tuple.Create(Tuple.Create("", 4319), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.AngularControllerName
, 4319), false)
, Tuple.Create(Tuple.Create("", 4375), Tuple.Create(".form[\'", 4375), true)
            
            #line 70 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                               , Tuple.Create(Tuple.Create("", 4382), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.Id
, 4382), false)
, Tuple.Create(Tuple.Create("", 4419), Tuple.Create("\'].$error", 4419), true)
);

WriteAttribute("ng-show", Tuple.Create("\r\n                 ng-show=\"", 4429), Tuple.Create("\"", 4568)
            
            #line 71 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
, Tuple.Create(Tuple.Create("", 4457), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.AngularControllerName
, 4457), false)
, Tuple.Create(Tuple.Create("", 4513), Tuple.Create(".form[\'", 4513), true)
            
            #line 71 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                               , Tuple.Create(Tuple.Create("", 4520), Tuple.Create<System.Object, System.Int32>(Model.ControlTypeViewModel.Id
, 4520), false)
, Tuple.Create(Tuple.Create("", 4557), Tuple.Create("\'].$touched", 4557), true)
);

WriteLiteral(">\r\n");

            
            #line 72 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                
                
            
            #line default
            #line hidden
            
            #line 73 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                 var label = !Model.ControlTypeViewModel.Label.IsBlank() ? Model.ControlTypeViewModel.Label : "Field";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 75 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
           Write(ErrorMessage("required", label + " must have a value."));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 76 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
           Write(ErrorMessage("min", label + " is too low."));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 77 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
           Write(ErrorMessage("minlength", label + " is not long enough."));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 78 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
           Write(ErrorMessage("max", label + " is too high."));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 79 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
           Write(ErrorMessage("maxlength", label + " is too long."));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 80 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
           Write(ErrorMessage("pattern", label + " is not valid. " + (Model.ControlTypeViewModel.DataTypeValidator != null ? Model.ControlTypeViewModel.DataTypeValidator.GetPatternErrorMessage() : "")));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 81 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
           Write(ErrorMessage("number", label + " is not valid."));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 82 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
           Write(ErrorMessage("imagePathValidator", "Image cannot be located, please verify image path."));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 84 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                
            
            #line default
            #line hidden
            
            #line 84 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                 var duplicateRecordEntityLabel = Model.ControlTypeViewModel.PropertyDefinition != null ? Model.ControlTypeViewModel.PropertyDefinition.EntityDefinition.Label : "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 86 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
           Write(ErrorMessage("duplicateRecordField", duplicateRecordEntityLabel + " record with this value already exists."));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 87 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
           Write(ErrorMessage("duplicateValue", "Duplicate values are not allowed."));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 89 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                foreach (var error in Model.ControlTypeViewModel.CustomValidationErrors)
                {
                    
            #line default
            #line hidden
            
            #line 91 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
               Write(ErrorMessage(error.Key, error.Value));

            
            #line default
            #line hidden
            
            #line 91 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                    ;
                }

            
            #line default
            #line hidden
WriteLiteral("            </div>\r\n");

            
            #line 94 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 96 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
            
            #line default
            #line hidden
            
            #line 96 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
             if (Model.ControlTypeViewModel != null && !Model.ControlTypeViewModel.PropertyDefinition.HintTextPropertyName.IsBlank())
            {

WriteLiteral("            <div");

WriteLiteral(" class=\"help-block\"");

WriteLiteral(" style=\"margin-bottom: 0; margin-top: 5px;\"");

WriteLiteral(">{{::");

            
            #line 98 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                                                                                       Write(string.Format("{0}.model.{1}", Model.ControlTypeViewModel.AngularControllerName, Model.ControlTypeViewModel.PropertyDefinition.HintTextPropertyName));

            
            #line default
            #line hidden
WriteLiteral("}}</div>\r\n");

            
            #line 99 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
            }
            else if (Model.ControlTypeViewModel != null && !Model.ControlTypeViewModel.PropertyDefinition.HintText.IsBlank())
            {

WriteLiteral("            <div");

WriteLiteral(" class=\"help-block\"");

WriteLiteral(" style=\"margin-bottom: 0; margin-top: 5px;\"");

WriteLiteral(">");

            
            #line 101 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
                                                                                               Write(TS(Model.ControlTypeViewModel.PropertyDefinition.HintText));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n");

            
            #line 102 "..\..\Areas\Admin\Views\Data\FormControlContainer.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("    </div>\r\n</div>\r\n");

WriteLiteral("\r\n");

WriteLiteral("\r\n");

        }
    }
}

#pragma warning restore 1591
