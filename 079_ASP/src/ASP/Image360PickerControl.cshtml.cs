#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.Admin;
    using Jalnotec.Admin.ControlTypes;
    using Jalnotec.Admin.DataTypeValidators;
    using Jalnotec.Admin.Models;
    using Jalnotec.Admin.Plugins.Attributes;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.SearchIndexes;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Customers.Websites;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.Search;
    using Jalnotec.WebFramework.Helpers;
    
    #line 1 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
    using System;
    
    #line default
    #line hidden
    using System.Web.WebPages;
    
    #line 2 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
    using System.Web.WebPages.Html;
    
    #line default
    #line hidden
    using Jalnotec.Admin;
    using Jalnotec.Admin.ControlTypes;
    using Jalnotec.Admin.DataTypeValidators;
    using Jalnotec.Admin.Models;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Customers.Websites;
    using Jalnotec.Plugins.Search;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Optimization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/Image360PickerControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_Image360PickerControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.Image360PickerControl>>
    {
        public _Areas_Admin_Views_Data_ControlTypes_Image360PickerControl_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 5 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
  
    string translatedLabel = Model.Label.StartsWith("{{") ? Model.Label.Replace(Model.PropertyDefinition.Label, Model.PropertyDefinition.TranslatedLabel) : Model.Label;
    Model.OverriddenLabel = translatedLabel;

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 9 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
Write(Html.Partial(
    "FormControlContainer",
    new FormControlContainerModel
    {
        ControlTypeViewModel = Model,
        FieldContent = item => new HelperResult(
            __razor_template_writer =>
            {
                
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "<div");

WriteLiteralTo(__razor_template_writer, " class=\"image-360-picker-control\"");

WriteLiteralTo(__razor_template_writer, " \r\n                         ng-class=\"{\r\n                            \'image-picker-360\': entityDetailsCtrl.is360ImagesAllowed && entityDetailsCtrl.model.imageType === \'360\',\r\n  " +
"                          \'image-picker\': !entityDetailsCtrl.is360ImagesAllowed || entityDetailsCtrl.model.imageType !== \'360\'\r\n             " +
"            }\"");

WriteLiteralTo(__razor_template_writer, ">\r\n        <isa-image-picker");

WriteLiteralTo(__razor_template_writer, " type=\"image\"");

WriteAttributeTo(__razor_template_writer, "label", Tuple.Create("\r\n                          label=\"", 888), Tuple.Create("\"", 939)
    
            #line 20 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 923), Tuple.Create<System.Object, System.Int32>(translatedLabel
    
            #line default
            #line hidden
, 923), false)
);

WriteAttributeTo(__razor_template_writer, "field-id", Tuple.Create("\r\n                          field-id=\"", 940), Tuple.Create("\"", 987)
    
            #line 21 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 978), Tuple.Create<System.Object, System.Int32>(Model.Id
    
            #line default
            #line hidden
, 978), false)
);

WriteAttributeTo(__razor_template_writer, "can-edit", Tuple.Create("\r\n                          can-edit=\"", 988), Tuple.Create("\"", 1082)
    
            #line 22 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 1026), Tuple.Create<System.Object, System.Int32>(Model.PropertyDefinition.CanEdit.ToString().ToLower()
    
            #line default
            #line hidden
, 1026), false)
);

WriteAttributeTo(__razor_template_writer, "is-required", Tuple.Create("\r\n                          is-required=\"", 1083), Tuple.Create("\"", 1183)
    
            #line 23 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 1124), Tuple.Create<System.Object, System.Int32>(Model.PropertyDefinition.IsRequired.ToString().ToLower()
    
            #line default
            #line hidden
, 1124), false)
);

WriteAttributeTo(__razor_template_writer, "storage-provider", Tuple.Create("\r\n                          storage-provider=\"", 1184), Tuple.Create("\"", 1264)
    
            #line 24 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 1230), Tuple.Create<System.Object, System.Int32>(((FilePickerControl)Model.ControlType).StorageProvider
    
            #line default
            #line hidden
, 1230), false)
);

WriteAttributeTo(__razor_template_writer, "valid-image-size", Tuple.Create("\r\n                          valid-image-size=\"", 1265), Tuple.Create("\"", 1344)
    
            #line 25 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 1311), Tuple.Create<System.Object, System.Int32>(((ImagePickerControl)Model.ControlType).ValidImageSize
    
            #line default
            #line hidden
, 1311), false)
);

WriteAttributeTo(__razor_template_writer, "valid-file-extension", Tuple.Create("\r\n                          valid-file-extension=\"", 1345), Tuple.Create("\"", 1432)
    
            #line 26 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 1395), Tuple.Create<System.Object, System.Int32>(((ImagePickerControl)Model.ControlType).ValidFileExtension
    
            #line default
            #line hidden
, 1395), false)
);

WriteAttributeTo(__razor_template_writer, "can-preview", Tuple.Create("\r\n                          can-preview=\"", 1433), Tuple.Create("\"", 1524)
    
            #line 27 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 1474), Tuple.Create<System.Object, System.Int32>(((ImagePickerControl)Model.ControlType).CanPreview.ToString().ToLower()
    
            #line default
            #line hidden
, 1474), false)
);

WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create("\r\n                          ng-model=\"", 1525), Tuple.Create("\"", 1590)
    
            #line 28 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 1563), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
    
            #line default
            #line hidden
, 1563), false)
);

WriteLiteralTo(__razor_template_writer, "\r\n                          ng-if=\"!entityDetailsCtrl.is360ImagesAllowed || entityDetailsCtrl.model.imageType !== \'360\'\"");

WriteLiteralTo(__razor_template_writer, "></isa-image-picker>\r\n\r\n");

            
            #line 30 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
     if (Model.PropertyDefinition.CanEdit)
    {
        var stringValidator = Model.PropertyDefinition.DataTypeValidator as StringValidator;
        if (stringValidator == null)
        {
            throw new ArgumentException("Image360PickerControl used for a non-string property.");
        }

        var disableAutocomplete = Model.ControlType.DisableAutocomplete;
        var maxLength = stringValidator.MaxLength;
        var minLength = stringValidator.MinLength;
        var required = Model.PropertyDefinition.IsRequired;
        var regExp = stringValidator.RegularExpression;
        var ngDisabled = Model.ControlType.IsDisabledBinding;

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "            <input");

WriteLiteralTo(__razor_template_writer, " type=\"text\"");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create("\r\n                   id=\"", 2516), Tuple.Create("\"", 2555)
    
            #line 44 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 2541), Tuple.Create<System.Object, System.Int32>(Model.Id
    
            #line default
            #line hidden
, 2541), false)
);

WriteAttributeTo(__razor_template_writer, "name", Tuple.Create("\r\n                   name=\"", 2556), Tuple.Create("\"", 2597)
    
            #line 45 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
        , Tuple.Create(Tuple.Create("", 2583), Tuple.Create<System.Object, System.Int32>(Model.Id
    
            #line default
            #line hidden
, 2583), false)
);

WriteAttributeTo(__razor_template_writer, "class", Tuple.Create("\r\n                   class=\"", 2598), Tuple.Create("\"", 2683)
, Tuple.Create(Tuple.Create("", 2626), Tuple.Create<System.Object, System.Int32>(Model.ControlType.DisplayWidth.ToString().ToLower()
            
            #line 46 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
                                                                                       , 2626), false)
);

WriteAttributeTo(__razor_template_writer, "ng-class", Tuple.Create("\r\n                   ng-class=\"", 2684), Tuple.Create("\"", 2798)
, Tuple.Create(Tuple.Create("", 2715), Tuple.Create("{", 2715), true)
            
            #line 47 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
                                                      , Tuple.Create(Tuple.Create("", 2716), Tuple.Create<System.Object, System.Int32>(!ngDisabled.IsBlank() ? "'k-state-disabled': " + ngDisabled : ""
            
            #line default
            #line hidden
, 2716), false)
, Tuple.Create(Tuple.Create("", 2797), Tuple.Create("}", 2797), true)
);

WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create("\r\n                   ng-model=\"", 2799), Tuple.Create("\"", 2967)
, Tuple.Create(Tuple.Create("", 2830), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
            
            #line 48 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
                                                                               , 2830), false)
            
            #line 48 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
                                                        , Tuple.Create(Tuple.Create(" ", 2862), Tuple.Create<System.Object, System.Int32>(Html.Raw(Model.ControlType.DisplayFilter != "" ? "| " + Model.ControlType.DisplayFilter : "")
            
            #line default
            #line hidden
, 2863), false)
);

WriteLiteralTo(__razor_template_writer, "\r\n                   ng-if=\"entityDetailsCtrl.is360ImagesAllowed && entityDetailsCtrl.model.imageType === \'360\'\"");

WriteLiteralTo(__razor_template_writer, "\r\n                   ");

            
            #line 49 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
                WriteLiteralTo(__razor_template_writer, !regExp.IsBlank() ? "pattern=\"" + HttpUtility.HtmlAttributeEncode(regExp) + "\"" : "");

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n");

WriteLiteralTo(__razor_template_writer, "                   ");

            
            #line 50 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
                WriteTo(__razor_template_writer, maxLength > 0 ? "maxlength=" + maxLength : "");

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n");

WriteLiteralTo(__razor_template_writer, "                   ");

            
            #line 51 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
                WriteTo(__razor_template_writer, minLength > 0 ? "minlength=" + minLength : "");

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n");

WriteLiteralTo(__razor_template_writer, "                   ");

            
            #line 52 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
                WriteTo(__razor_template_writer, required ? "required" : "");

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n");

WriteLiteralTo(__razor_template_writer, "                   ");

            
            #line 53 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
                WriteTo(__razor_template_writer, !ngDisabled.IsBlank() ? "ng-disabled=" + ngDisabled : "");

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n");

WriteLiteralTo(__razor_template_writer, "                   ");

            
            #line 54 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
                WriteTo(__razor_template_writer, disableAutocomplete ? "autocomplete=off" : "");

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, " />\r\n");

            
            #line 55 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
    }
    else
    {

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "            <div");

WriteLiteralTo(__razor_template_writer, " ng-if=\"entityDetailsCtrl.is360ImagesAllowed && entityDetailsCtrl.model.imageType === \'360\'\"");

WriteLiteralTo(__razor_template_writer, " class=\"readonly\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                {{::");

            
            #line 58 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
               WriteTo(__razor_template_writer, Model.EditPageModelBinding);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, " ");

            
            #line 58 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
                                                   WriteTo(__razor_template_writer, Html.Raw(Model.ControlType.DisplayFilter != "" ? "| " + Model.ControlType.DisplayFilter : ""));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "}}\r\n            </div>\r\n");

            
            #line 60 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n    </div>");

            
            #line 62 "..\..\Areas\Admin\Views\Data\ControlTypes\Image360PickerControl.cshtml"
}),
        AdditionalData = string.Format(
@"{{
        \'controlType\': \'imagePicker\',
        \'canEdit\': {0},
        \'canPreview\': {1},
        \'storageProvider\': \'{2}\',
        \'validImageSize\': \'{3}\',
        \'validFileExtension\': \'{4}\'
    }}",
Model.PropertyDefinition.CanEdit.ToString().ToLower(),
(((ImagePickerControl)Model.ControlType).CanPreview.ToString()).ToLower(),
((FilePickerControl)Model.ControlType).StorageProvider,
((ImagePickerControl)Model.ControlType).ValidImageSize,
((ImagePickerControl)Model.ControlType).ValidFileExtension)
    }
));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
