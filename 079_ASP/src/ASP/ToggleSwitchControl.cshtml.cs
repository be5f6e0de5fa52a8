#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web.Mvc.Html;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/ToggleSwitchControl.cshtml")]
    #line 1 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
    public class _Areas_Admin_Views_Data_ControlTypes_ToggleSwitchControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.ToggleSwitchControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_ToggleSwitchControl_cshtml()
        {
        }
        public override void Execute()
        {


            
            #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
  
    var trueLabel = TS(Model.ControlType.GetTrueLabel());
    var falseLabel = TS(Model.ControlType.GetFalseLabel());

            
            #line default
            #line hidden
WriteLiteral("    \r\n\r\n<div");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 247), Tuple.Create("\"", 327)
        
        #line 9 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
, Tuple.Create(Tuple.Create("", 255), Tuple.Create("!", 255), true)
        
        #line 9 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
 , Tuple.Create(Tuple.Create("", 256), Tuple.Create<System.Object, System.Int32>(Model.AngularControllerName
        
        #line default
        #line hidden
, 256), false)
        
        #line 9 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
                                               , Tuple.Create(Tuple.Create("", 291), Tuple.Create(".isControlHidden(\'", 291), true)
        
        #line 9 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
 , Tuple.Create(Tuple.Create("", 309), Tuple.Create<System.Object, System.Int32>(Model.Name
        
        #line default
        #line hidden
, 309), false)
        
        #line 9 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
                                                            , Tuple.Create(Tuple.Create("", 325), Tuple.Create("\')", 325), true)
);

WriteLiteral(">\r\n");


            
            #line 11 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
     if (Model.PropertyDefinition.CanEdit)
    {

            
            #line default
            #line hidden

            
            #line 13 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
Write(Html.Partial("FormControlContainer",
            new Jalnotec.Admin.Models.FormControlContainerModel
            {
                ControlTypeViewModel = Model,
                FieldContent = item =>
                               
                               new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"flip-switch\"");

WriteAttributeTo(__razor_template_writer, "ng-if", Tuple.Create(" ng-if=\"", 570), Tuple.Create("\"", 634)
, Tuple.Create(Tuple.Create("", 578), Tuple.Create("typeof(", 578), true)
                             
            #line 15 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
       , Tuple.Create(Tuple.Create("", 585), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
                             
            #line default
            #line hidden
, 585), false)
, Tuple.Create(Tuple.Create("", 617), Tuple.Create(")", 617), true)
, Tuple.Create(Tuple.Create(" ", 618), Tuple.Create("!==", 619), true)
, Tuple.Create(Tuple.Create(" ", 622), Tuple.Create("\'undefined\'", 623), true)
);

WriteLiteralTo(__razor_template_writer, ">\r\n                <input");

WriteAttributeTo(__razor_template_writer, "class", Tuple.Create(" class=\"", 660), Tuple.Create("\"", 722)
, Tuple.Create(Tuple.Create("", 668), Tuple.Create("tst_toggle_", 668), true)
, Tuple.Create(Tuple.Create("", 679), Tuple.Create<System.Object, System.Int32>(Model.PropertyDefinition.Name
, 679), false)
, Tuple.Create(Tuple.Create("", 716), Tuple.Create("_input", 716), true)
);

WriteAttributeTo(__razor_template_writer, "ng-disabled", Tuple.Create(" ng-disabled=\"", 723), Tuple.Create("\"", 810)
, Tuple.Create(Tuple.Create("", 737), Tuple.Create<System.Object, System.Int32>(Model.AngularControllerName
, 737), false)
, Tuple.Create(Tuple.Create("", 772), Tuple.Create(".isControlDisabled(\'", 772), true)
, Tuple.Create(Tuple.Create("", 792), Tuple.Create<System.Object, System.Int32>(Model.Name
, 792), false)
, Tuple.Create(Tuple.Create("", 808), Tuple.Create("\')", 808), true)
);

WriteLiteralTo(__razor_template_writer, " string-to-boolean");

WriteLiteralTo(__razor_template_writer, " type=\"checkbox\"");

WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create(" ng-model=\"", 845), Tuple.Create("\"", 888)
, Tuple.Create(Tuple.Create("", 856), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
, 856), false)
);

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 889), Tuple.Create("\"", 929)
, Tuple.Create(Tuple.Create("", 894), Tuple.Create<System.Object, System.Int32>(Model.PropertyDefinition.Name
, 894), false)
);

WriteAttributeTo(__razor_template_writer, "name", Tuple.Create(" name=\"", 930), Tuple.Create("\"", 951)
, Tuple.Create(Tuple.Create("", 937), Tuple.Create<System.Object, System.Int32>(Model.Id
, 937), false)
);

WriteLiteralTo(__razor_template_writer, " data-test-selector=\"tst_toggle_");

            
            #line 16 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
                                                                                       WriteTo(__razor_template_writer, Model.PropertyDefinition.Name);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "_input\"");

WriteLiteralTo(__razor_template_writer, "/>\r\n                <label");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 1054), Tuple.Create("\"", 1105)
, Tuple.Create(Tuple.Create("", 1059), Tuple.Create("tst_toggle_", 1059), true)
, Tuple.Create(Tuple.Create("", 1070), Tuple.Create<System.Object, System.Int32>(Model.PropertyDefinition.Name
, 1070), false)
);

WriteAttributeTo(__razor_template_writer, "for", Tuple.Create(" for=\"", 1106), Tuple.Create("\"", 1147)
, Tuple.Create(Tuple.Create("", 1112), Tuple.Create<System.Object, System.Int32>(Model.PropertyDefinition.Name
, 1112), false)
);

WriteLiteralTo(__razor_template_writer, " data-test-selector=\"tst_toggle_");

            
            #line 17 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
                                                                                        WriteTo(__razor_template_writer, Model.PropertyDefinition.Name);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                    <div");

WriteLiteralTo(__razor_template_writer, " class=\"switch-inner\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                        <span");

WriteLiteralTo(__razor_template_writer, " class=\"switch-on\"");

WriteLiteralTo(__razor_template_writer, ">");

            
            #line 19 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
                                            WriteTo(__razor_template_writer, trueLabel);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, " <i");

WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-circle-check\"");

WriteLiteralTo(__razor_template_writer, "></i></span>\r\n                        <span");

WriteLiteralTo(__razor_template_writer, " class=\"switch-off\"");

WriteLiteralTo(__razor_template_writer, "><i");

WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-circle-check\"");

WriteLiteralTo(__razor_template_writer, "></i>");

            
            #line 20 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
                                                           WriteTo(__razor_template_writer, falseLabel);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, " </span>\r\n                    </div>\r\n                </label>\r\n            </div>\r\n");

})

                               
                           }));

            
            #line default
            #line hidden

            
            #line 27 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
}
else
{

            
            #line default
            #line hidden

            
            #line 29 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
Write(Html.Partial("FormControlContainer",
            new Jalnotec.Admin.Models.FormControlContainerModel
            {
                ControlTypeViewModel = Model,
                FieldContent = item =>
                               
                               new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");

WriteLiteralTo(__razor_template_writer, ">{{ ");

            
            #line 31 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
                          WriteTo(__razor_template_writer, Model.EditPageModelBinding);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, " == true || ");

            
            #line 31 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
                                                 WriteTo(__razor_template_writer, Model.EditPageModelBinding);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, " == \'true\' || ");

            
            #line 31 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
                                                                             WriteTo(__razor_template_writer, Model.EditPageModelBinding);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, " == \'True\' ? \'");

            
            #line 31 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
                                                                                                        WriteTo(__razor_template_writer, Model.ControlType.GetTrueLabel());

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\' : \'");

            
            #line 31 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
                                                                                                                                   WriteTo(__razor_template_writer, Model.ControlType.GetFalseLabel());

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\' }}</div>\r\n");

})

                               
                           }));

            
            #line default
            #line hidden

            
            #line 34 "..\..\Areas\Admin\Views\Data\ControlTypes\ToggleSwitchControl.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("</div>");


        }
    }
}
#pragma warning restore 1591
