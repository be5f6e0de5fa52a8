#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;
    using Jalnotec.Admin.Models;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/MultipleValueControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_MultipleValueControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.MultipleValueControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_MultipleValueControl_cshtml()
        {
        }
        public override void Execute()
        {
            if(Model.PropertyDefinition.CanEdit)
            {

#line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\MultipleValueControl.cshtml"
Write(Html.Partial("FormControlContainer", new FormControlContainerModel
{
    ControlTypeViewModel = Model,
    FieldContent = item =>
    {
        return new HelperResult(__razor_template_writer =>
        {
        WriteLiteralTo(__razor_template_writer, "<isa-multiple-value-editor");

        
        #line 9 "..\..\Areas\Admin\Views\Data\ControlTypes\MultipleValueControl.cshtml"
        WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create(" ng-model=\"", 372), Tuple.Create("\"", 415)
        , Tuple.Create(Tuple.Create("", 383), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
        , 383), false)
        );

        
        #line 10 "..\..\Areas\Admin\Views\Data\ControlTypes\MultipleValueControl.cshtml"
        WriteAttributeTo(__razor_template_writer, "name", Tuple.Create("\r\n                                                   name=\"", 416), Tuple.Create("\"", 546)
        , Tuple.Create(Tuple.Create("", 475), Tuple.Create<System.Object, System.Int32>(Model.PropertyDefinition.EntityDefinition.Name
        , 475), false)
        , Tuple.Create(Tuple.Create("", 529), Tuple.Create("_", 529), true)
        , Tuple.Create(Tuple.Create("", 530), Tuple.Create<System.Object, System.Int32>(Model.Name
        , 530), false)
        );
        WriteLiteralTo(__razor_template_writer, "\r\n                                                   form=\"entityDetailsCtrl.form || vm.form" +
        " || editCustomPropertyForm\"");

        
        #line 11 "..\..\Areas\Admin\Views\Data\ControlTypes\MultipleValueControl.cshtml"
        WriteAttributeTo(__razor_template_writer, "value-separator", Tuple.Create("\r\n                                                   value-separator=\"", 666), Tuple.Create("\"", 774)
        , Tuple.Create(Tuple.Create("", 736), Tuple.Create<System.Object, System.Int32>(Model.ControlType.ValueSeparator
        , 736), false)
        );

        
        #line 12 "..\..\Areas\Admin\Views\Data\ControlTypes\MultipleValueControl.cshtml"
        WriteAttributeTo(__razor_template_writer, "regex-validation", Tuple.Create("\r\n                                                   regex-validation=\"", 775), Tuple.Create("\"", 885)
        , Tuple.Create(Tuple.Create("", 846), Tuple.Create<System.Object, System.Int32>(Model.ControlType.RegexValidation
        , 846), false)
        );

        
        #line 13 "..\..\Areas\Admin\Views\Data\ControlTypes\MultipleValueControl.cshtml"
        WriteAttributeTo(__razor_template_writer, "allow-setting-default", Tuple.Create("\r\n                                                   allow-setting-default=\"", 886), Tuple.Create("\"", 1005)
        , Tuple.Create(Tuple.Create("", 962), Tuple.Create<System.Object, System.Int32>(Model.ControlType.AllowSettingDefault
        , 962), false)
        );

        
        #line 14 "..\..\Areas\Admin\Views\Data\ControlTypes\MultipleValueControl.cshtml"
        WriteAttributeTo(__razor_template_writer, "trim-values", Tuple.Create("\r\n                                                   trim-values=\"", 1006), Tuple.Create("\"", 1127)
        , Tuple.Create(Tuple.Create("", 1072), Tuple.Create<System.Object, System.Int32>(Model.ControlType.TrimValues.ToString().ToLower()
        , 1072), false)
        );

        
        #line 15 "..\..\Areas\Admin\Views\Data\ControlTypes\MultipleValueControl.cshtml"
        WriteAttributeTo(__razor_template_writer, "is-required", Tuple.Create("\r\n                                                   is-required=\"", 1128), Tuple.Create("\"", 1256)
        , Tuple.Create(Tuple.Create("", 1194), Tuple.Create<System.Object, System.Int32>(Model.PropertyDefinition.IsRequired.ToString().ToLower()
        , 1194), false)
        );
        WriteLiteralTo(__razor_template_writer, " />\r\n");
            });
        }
    }));

#line default
#line hidden

            }
            else
            {

#line 21 "..\..\Areas\Admin\Views\Data\ControlTypes\MultipleValueControl.cshtml"
Write(Html.Partial("FormControlContainer", new FormControlContainerModel
{
    ControlTypeViewModel = Model,
    FieldContent = item =>
    {
        return new HelperResult(__razor_template_writer =>
        {
        WriteLiteralTo(__razor_template_writer, "<isa-multiple-value-display");

        
        #line 24 "..\..\Areas\Admin\Views\Data\ControlTypes\MultipleValueControl.cshtml"
        WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create(" ng-model=\"", 1452), Tuple.Create("\"", 1495)
        , Tuple.Create(Tuple.Create("", 1463), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
        , 1463), false)
        );

        
        #line 25 "..\..\Areas\Admin\Views\Data\ControlTypes\MultipleValueControl.cshtml"
        WriteAttributeTo(__razor_template_writer, "value-separator", Tuple.Create(" value-separator=\"", 1496), Tuple.Create("\"", 1552)
        , Tuple.Create(Tuple.Create("", 1514), Tuple.Create<System.Object, System.Int32>(Model.ControlType.ValueSeparator
        , 1514), false)
        );
        WriteLiteralTo(__razor_template_writer, " />\r\n");
        });
    }
}));

#line default
#line hidden

            }            
        }
    }
}
#pragma warning restore 1591
