#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Admin.ControlTypes;
    using Jalnotec.Admin.Models;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.WebPages;
    using Jalnotec.Data.Entities;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/ImagePickerControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_ImagePickerControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.ImagePickerControl>>
    {
        public override void Execute()
        {
    string additionalData = string.Format(@"{{
        \'controlType\': \'imagePicker\',
        \'canEdit\': {0},
        \'canPreview\': {1},
        \'storageProvider\': \'{2}\',
        \'validImageSize\': \'{3}\',
        \'validFileExtension\': \'{4}\'
    }}", Model.PropertyDefinition.CanEdit.ToString().ToLower(), Model.ControlType.CanPreview.ToString().ToLower(), Model.ControlType.StorageProvider, Model.ControlType.ValidImageSize, Model.ControlType.ValidFileExtension);

    Write(Html.Partial("FormControlContainer", new FormControlContainerModel {
        ControlTypeViewModel = (ControlTypeViewModel)Model,
        FieldContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<isa-image-picker");

WriteLiteralTo(__razor_template_writer, " type=\"image\"");

WriteAttributeTo(__razor_template_writer, "label", Tuple.Create("\r\n                                      label=\"", 282), Tuple.Create("\"", 346)
, Tuple.Create(Tuple.Create("", 329), Tuple.Create<System.Object, System.Int32>(Model.Label
, 329), false)
);

WriteAttributeTo(__razor_template_writer, "field-id", Tuple.Create("\r\n                                      field-id=\"", 347), Tuple.Create("\"", 411)
, Tuple.Create(Tuple.Create("", 397), Tuple.Create<System.Object, System.Int32>(Model.Id
, 397), false)
);

WriteAttributeTo(__razor_template_writer, "can-edit", Tuple.Create("\r\n                                      can-edit=\"", 412), Tuple.Create("\"", 523)
, Tuple.Create(Tuple.Create("", 462), Tuple.Create<System.Object, System.Int32>(Model.PropertyDefinition.CanEdit.ToString().ToLower()
, 462), false)
);

WriteAttributeTo(__razor_template_writer, "is-required", Tuple.Create("\r\n                                      is-required=\"", 524), Tuple.Create("\"", 641)
, Tuple.Create(Tuple.Create("", 577), Tuple.Create<System.Object, System.Int32>(Model.PropertyDefinition.IsRequired.ToString().ToLower()
, 577), false)
);

WriteAttributeTo(__razor_template_writer, "storage-provider", Tuple.Create("\r\n                                      storage-provider=\"", 642), Tuple.Create("\"", 739)
, Tuple.Create(Tuple.Create("", 700), Tuple.Create<System.Object, System.Int32>(Model.ControlType.StorageProvider
, 700), false)
);

WriteAttributeTo(__razor_template_writer, "valid-image-size", Tuple.Create("\r\n                                      valid-image-size=\"", 740), Tuple.Create("\"", 836)
, Tuple.Create(Tuple.Create("", 798), Tuple.Create<System.Object, System.Int32>(Model.ControlType.ValidImageSize
, 798), false)
);

WriteAttributeTo(__razor_template_writer, "valid-file-extension", Tuple.Create("\r\n                                      valid-file-extension=\"", 837), Tuple.Create("\"", 941)
, Tuple.Create(Tuple.Create("", 899), Tuple.Create<System.Object, System.Int32>(Model.ControlType.ValidFileExtension
, 899), false)
);

WriteAttributeTo(__razor_template_writer, "can-preview", Tuple.Create("\r\n                                      can-preview=\"", 942), Tuple.Create("\"", 1050)
, Tuple.Create(Tuple.Create("", 995), Tuple.Create<System.Object, System.Int32>(Model.ControlType.CanPreview.ToString().ToLower()
, 995), false)
);

WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create("\r\n                                      ng-model=\"", 1051), Tuple.Create("\"", 1133)
, Tuple.Create(Tuple.Create("", 1101), Tuple.Create<System.Object, System.Int32>(Model.EditPageModelBinding
, 1101), false)
);

WriteLiteralTo(__razor_template_writer, "></isa-image-picker>");

}),
        AdditionalData = additionalData
    }));

        }
    }
}
#pragma warning restore 1591
