/*
 * Builds Avery label-sheet PDFs for the bins of one VMI location and emails them, as a
 * specialisation of a shared product-print PDF base class. SendVmiBinPdf passes the request to the
 * base SendPdf, and the protected members here override that base class's hooks. ValidateContext
 * checks the user and the location id, GetParentObject loads the location, and GetDataModel loads
 * its bins with product data. GenerateAveryLabelHtml renders each bin into a label, groups labels
 * into pages and groups pages into sheet HTML. The remaining overrides supply the file name, the
 * email list, the email model and the failure notification.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Common;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Templating;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace Jalnotec.Catalog.Services
{
    public sealed class VmiBinPdfService : ProductPrintPdfServiceBase<SendVmiBinPdfParameter, VmiLocation, GetVmiBinResult, SendVmiBinPdfResult>, IVmiBinPdfService, IDependency
    {
        #region Constructors
        private IVmiBinService vmiBinService;
        private IVmiLocationService vmiLocationService;
        private IGetVmiBinMapper getVmiBinMapper;

        public VmiBinPdfService(
            IVmiBinService vmiBinService,
            IVmiLocationService vmiLocationService,
            IPdfGenerator pdfGenerator,
            IPdfViewProvider pdfViewProvider,
            IGetVmiBinMapper getVmiBinMapper,
            IEmailTemplateRenderer emailTemplateRenderer,
            IEmailService emailService,
            IScopedTaskRunner scopedTaskRunner,
            IFileProvider fileProvider)
            : base(
                  pdfGenerator,
                  pdfViewProvider,
                  emailTemplateRenderer,
                  emailService,
                  scopedTaskRunner,
                  fileProvider)
        {
            this.vmiBinService = vmiBinService;
            this.vmiLocationService = vmiLocationService;
            this.getVmiBinMapper = getVmiBinMapper;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Adds no logic of its own; validation, loading, rendering and emailing all run through
        /// the base SendPdf and the overrides below.
        /// </summary>
        public SendVmiBinPdfResult SendVmiBinPdf(SendVmiBinPdfParameter parameter)
        {
            return this.SendPdf(parameter);
        }

        /// <summary>
        /// Returns the value only when fieldName appears in parameter.DisplayFields, and an empty
        /// string otherwise. A null parameter or null DisplayFields hides every field. For example,
        /// with DisplayFields of ["ErpNumber"], the ERP number is shown and CustomerName becomes
        /// "".
        /// </summary>
        private dynamic DetermineLabelDisplay(dynamic value, SendVmiBinPdfParameter parameter, string fieldName)
         {
             return parameter?.DisplayFields?.Contains(fieldName) ?? false ? value : string.Empty;
        }


        /// <summary>
        /// Chooses the barcode source from BarcodeField: "URL", "CustomerName" or
        /// "ManufacturerItem". Any other value, including null, falls back to the product's ERP
        /// number.
        /// </summary>
        private string GetBarcodeData(VmiBinModel vmiBin, SendVmiBinPdfParameter parameter)
        {
            string barcodeFormat = parameter?.BarcodeFormat;

            if (parameter?.BarcodeField == "URL")
            {
                var baseUri = new Uri(parameter.BaseUrl ?? string.Empty);
                // Resolves the details page path against the base URL and appends the location id
                // and bin id as a query, so each label links to its own bin.
                var barcodeDataUrl = new Uri(baseUri, $"{parameter.VmiBinDetailsPageUrl}?locationId={vmiBin.VmiLocationId}&id={vmiBin.Id}").ToString();

                return ModifyForFormat(barcodeDataUrl, barcodeFormat);
            }
            else if (parameter?.BarcodeField == "CustomerName")
            {
                return ModifyForFormat(vmiBin.Product.CustomerName, barcodeFormat);
            }
            else if (parameter?.BarcodeField == "ManufacturerItem")
            {
                return ModifyForFormat(vmiBin.Product.ManufacturerItem, barcodeFormat);
            }
            else
            {
                return ModifyForFormat(vmiBin.Product.ERPNumber, barcodeFormat);
            }
        }

        /// <summary>
        /// Code39 barcodes need the value wrapped in asterisk start/stop characters, so "AB12"
        /// becomes "*AB12*". Null or empty values are returned unchanged, which means a bare "**"
        /// is never produced.
        /// </summary>
        private string ModifyForFormat(string value, string barcodeFormat)
        {
            if (barcodeFormat == "Code39" && value?.Length > 0)
            {
                return $"*{value}*";
            }
            return value;
        }

        /// <summary>
        /// Checks run in order: a missing user gives AccessDenied before the location id is looked
        /// at. An empty location id gives an error carrying a message. Only when both checks pass
        /// is Success returned.
        /// </summary>
        protected override SendVmiBinPdfResult ValidateContext(SendVmiBinPdfParameter parameter, UserProfileDto currentUser)
        {
            if (currentUser == null)
            {
                return new SendVmiBinPdfResult
                {
                    ResultCode = ResultCode.Error,
                    SubCode = SubCode.AccessDenied
                };
            }

            if (parameter.VmiLocationId == Guid.Empty)
            {
                return new SendVmiBinPdfResult
                {
                    ResultCode = ResultCode.Error,
                    SubCode = SubCode.AutoMapper,
                    Messages = new List<ResultMessage>
                    {
                        new ResultMessage
                        {
                            Message = "VmiLocationId is Required"
                        }
                    }
                };
            }

            return new SendVmiBinPdfResult
            {
                ResultCode = ResultCode.Success
            };
        }

        protected override VmiLocation GetParentObject(SendVmiBinPdfParameter parameter, IServiceScope scope)
        {
            return this.vmiLocationService.GetVmiLocation(new GetVmiLocationParameter(parameter.VmiLocationId)).VmiLocation;
        }

        protected override IList<GetVmiBinResult> GetDataModel(SendVmiBinPdfParameter parameter, VmiLocation parentObject, IServiceScope scope)
        {
            // Sets ExpandProduct on the caller's parameter object, which is then used as the bin
            // query. Label rendering and GetBarcodeData read bin.Product, so the products must be
            // loaded.
            parameter.ExpandProduct = true;
            return this.vmiBinService.GetVmiBinCollection(parameter).GetVmiBinResults;
        }

        protected override string GetFileName(VmiLocation parentObject)
        {
            // Uses local time to the second, so two requests for the same location within one
            // second produce the same name.
            return $"VmiBins_{parentObject.Name}_{DateTime.Now:yyyyMMddHHmmss}.pdf";
        }

        protected override List<string> GenerateAveryLabelHtml(SendVmiBinPdfParameter parameter, IList<GetVmiBinResult> results, string baseUrl)
        {
            var pages = new List<ExpandoObject>();
            // "Avery22806" gives 12 labels per page. Any other Layout, including null, gives 16
            // labels per page and uses the Avery94224 templates. For example, 30 bins on
            // Avery22806 become pages of 12, 12 and 6 labels.
            var labelsPerPage = parameter.Layout == "Avery22806" ? 12 : 16;

            string labelTemplateHtml = PdfViewProvider.GetView(parameter.Layout == "Avery22806" ? "Avery22806Label" : "Avery94224Label");
            // Only "Code39" and "QRCode" reach the templates; anything else becomes "None".
            // GetBarcodeData still reads the raw format, but it only reacts to "Code39", so the
            // two agree.
            var barcodeFormat = parameter.BarcodeFormat is "Code39" or "QRCode" ? parameter.BarcodeFormat : "None";

            foreach (var batch in results.Batch(labelsPerPage).Select(o => o.ToList()))
            {
                var page = new ExpandoObject();

                for (var i = 0; i < batch.Count(); i++)
                {
                    var vmiBin = batch.ElementAt(i);
                    var bin = this.getVmiBinMapper.MapResult(vmiBin, null);
                    // Each rendered label is stored on the page under Label1, Label2 and so on (i
                    // + 1 makes the names one-based). A short final page simply has fewer keys.
                    dynamic label = new ExpandoObject();

                    // Relative image paths are resolved against baseUrl, so the generated HTML
                    // holds absolute URLs.
                    label.SmallImagePath = this.DetermineLabelDisplay(new Uri(new Uri(baseUrl), bin.Product.SmallImagePath).ToString(), parameter, "SmallImagePath");
                    // Keeps at most two badges. Each badge goes through a JSON round trip into an
                    // expando so the template can read LargeImageBadgePath dynamically. A hidden
                    // field yields "" rather than a list.
                    label.Badges = this.DetermineLabelDisplay(bin.Product.Badges.Take(2).Select(o => new
                    {
                        LargeImageBadgePath = new Uri(new Uri(baseUrl), o.LargeImageBadgePath).ToString()
                    }.ToJson().ToExpando()), parameter, "Badges");
                    label.ShortDescription = this.DetermineLabelDisplay(bin.Product.ShortDescription, parameter, "ShortDescription");
                    label.ErpNumber = this.DetermineLabelDisplay(bin.Product.ERPNumber, parameter, "ErpNumber");
                    label.CustomerName = this.DetermineLabelDisplay(bin.Product.CustomerName, parameter, "CustomerName");
                    label.ManufacturerItem = this.DetermineLabelDisplay(bin.Product.ManufacturerItem, parameter, "ManufacturerItem");
                    label.BarcodeFormat = barcodeFormat ?? "None";
                    // Barcode data is computed even when the format is "None". A null result
                    // becomes "" so the template always receives a string.
                    label.BarcodeData = this.GetBarcodeData(bin, parameter) ?? string.Empty;

                    ((IDictionary<string, object>)page).Add($"Label{i + 1}", this.EmailTemplateRenderer.Render(labelTemplateHtml, label));
                }

                pages.Add(page);
            }

            // The sheet template is chosen by the same Layout test as the label template, so
            // labels and sheets always match.
            string labelSheetTemplateHtml = PdfViewProvider.GetView(parameter.Layout == "Avery22806" ? "Avery22806LabelSheet" : "Avery94224LabelSheet");
            var bodyHtmlStrings = new List<string>();

            //each sheet contains 8 pages
            foreach (var batch in pages.Batch(8))
            {
                // One HTML string is produced per group of up to 8 pages. For example, 200 bins at
                // 16 per page make 13 pages, which become two sheets of 8 and 5 pages.
                dynamic model = new ExpandoObject();

                model.Pages = batch;
                model.BarcodeFormat = barcodeFormat ?? string.Empty;
                model.BaseUrl = baseUrl;
                bodyHtmlStrings.Add(this.EmailTemplateRenderer.Render(labelSheetTemplateHtml, model));
            }

            return bodyHtmlStrings;
        }

        protected override EmailList GetEmailList(IUnitOfWork unitOfWork)
        {
            // The list is looked up by name and created if it does not exist yet, using the
            // display name and an empty description.
            return unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("VmiBinLabelsPDF", "VMI Bin Label PDF", string.Empty);
        }

        protected override ExpandoObject GetEmailModel(UserProfileDto currentUser, VmiLocation parentObject)
        {
            dynamic model = new ExpandoObject();
            // Defaults keep the template fields non-null when the user or the location name is
            // missing.
            model.FirstName = currentUser?.FirstName ?? string.Empty;
            model.LastName = currentUser?.LastName ?? string.Empty;
            model.LocationName = parentObject.Name ?? string.Empty;

            return model;
        }

        /// <summary>
        /// Returns a default-constructed result; no ResultCode is set here.
        /// </summary>
        protected override SendVmiBinPdfResult GetResult()
        {
            return new SendVmiBinPdfResult();
        }

        /// <summary>
        /// Logs the exception message and stack trace, then notifies the requesting user through a
        /// separate error email list.
        /// </summary>
        protected override void SendErrorEmail(UserProfileDto userProfile, IUnitOfWork unitOfWork, Exception e)
        {
            LogHelper.For(this).Error($"Error sending VMI Bin Email: {e?.Message} {e?.StackTrace}");

            var list = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("VmiBinLabelsPDFError", "Vmi Bin Label PDF Error", string.Empty);

            dynamic model = new ExpandoObject();
            model.FirstName = userProfile.FirstName;
            model.LastName = userProfile.LastName;

            // The only recipient is the requesting user's own address.
            this.EmailService.SendEmailList(new SendEmailListParameter
            {
                EmailListId = list.Id,
                TemplateModel = model,
                ToAddresses = new List<string> { userProfile.Email },
                UnitOfWork = unitOfWork
            });
        }
        #endregion
    }
}
