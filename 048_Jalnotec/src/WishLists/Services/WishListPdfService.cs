/*
 * Builds HTML for Avery label sheets from the lines of a wish list and supplies it to the shared
 * product-print PDF base class, which is reached through SendPdf. The overrides each give the base
 * one piece of the job: checking the request, loading the wish list and its lines, the label HTML,
 * the file name, the email list, the email model, the empty result and the error email. Each line
 * is mapped to an API model and rendered as one label. Labels are grouped into sheet models, and
 * sheets are grouped eight at a time into HTML documents.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Common;
using Jalnotec.Core.Exceptions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.ContentAdmin;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Templating;
using Jalnotec.WishLists.Providers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.SystemSettings;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;

namespace Jalnotec.WishLists.Services
{
    public sealed class WishListPdfService : ProductPrintPdfServiceBase<SendWishListPdfParameter, WishList, GetWishListLineResult, SendWishListPdfResult>, IWishListPdfService, IDependency
    {
        private readonly IWishListService _wishListService;

        private readonly IGetWishListLineMapper _getWishListLineMapper;

        public WishListPdfService(
            IWishListService wishListService,
            IPdfGenerator pdfGenerator,
            IPdfViewProvider pdfViewProvider,
            IGetWishListLineMapper getWishListLineMapper,
            IEmailTemplateRenderer emailTemplateRenderer,
            IEmailService emailService,
            IScopedTaskRunner scopedTaskRunner,
            IFileProvider fileProvider) : base(pdfGenerator, pdfViewProvider, emailTemplateRenderer, emailService, scopedTaskRunner, fileProvider)
        {
            _wishListService = wishListService;
            _getWishListLineMapper = getWishListLineMapper;
        }

        /// <summary>
        /// Public entry point for the service interface, which hands all of the work to the base
        /// SendPdf.
        /// </summary>
        public SendWishListPdfResult SendWishListPdf(SendWishListPdfParameter parameter)
        {
            return SendPdf(parameter);
        }

        protected override string GetFileName(WishList parentObject)
        {
            // Uses local time to the second, so two sends for the same list name within one second
            // produce the same file name.
            return $"WishListLabels_{parentObject.Name}_{DateTime.Now:yyyyMMddHHmmss}.pdf";
        }

        protected override List<string> GenerateAveryLabelHtml(
            SendWishListPdfParameter parameter,
            IList<GetWishListLineResult> result,
            string baseUrl)
        {
            var labelModelList = new List<ExpandoObject>();

            // A Layout of "Avery22806" selects 12 labels per sheet and the Avery22806 views. Any
            // other value, or a null parameter, selects 16 labels per sheet and the Avery94224
            // views. The sheet view chosen further down uses the same test.
            var labelsPerSheet = parameter?.Layout == "Avery22806" ? 12 : 16;
            var labelLayoutView = PdfViewProvider.GetView(parameter?.Layout == "Avery22806" ? "Avery22806Label" : "Avery94224Label");

            // Only "Code39" and "QRCode" pass through, and every other value, including null,
            // becomes "None". The same value goes to each label and to each sheet document.
            var barcode = parameter?.BarcodeFormat
                is "Code39"
                or "QRCode"
                ? parameter.BarcodeFormat
                : "None";

            // Each batch becomes one sheet model. With 16 labels per sheet and 30 lines, the
            // second sheet's model has only the keys Label1 to Label14.
            foreach (var batch in result.Batch(labelsPerSheet))
            {
                var batchLabels = batch.ToList();

                var labelModel = new ExpandoObject();

                // Numbering restarts at Label1 for each sheet and follows the order of the lines
                // within the batch.
                for (var i = 0; i < batchLabels.Count(); i++)
                {
                    var wishListLine = batchLabels.ElementAt(i);

                    var mappedWishListLine = _getWishListLineMapper.MapResult(wishListLine, null);

                    dynamic labelEntry = new ExpandoObject();

                    // The image path is resolved against baseUrl before the display check, so
                    // baseUrl must be an absolute URI even when images are hidden. A relative path
                    // such as "/img/a.jpg" is joined to the host of baseUrl.
                    labelEntry.SmallImagePath = DetermineLabelDisplay(new Uri(new Uri(baseUrl), mappedWishListLine.SmallImagePath).ToString(), parameter, "SmallImagePath");
                    // Each text field is blanked unless its exact name appears in DisplayFields.
                    labelEntry.ShortDescription = DetermineLabelDisplay(mappedWishListLine.ShortDescription, parameter, "ShortDescription");
                    labelEntry.ErpNumber = DetermineLabelDisplay(mappedWishListLine.ErpNumber, parameter, "ErpNumber");
                    labelEntry.CustomerName = DetermineLabelDisplay(mappedWishListLine.CustomerName, parameter, "CustomerName");
                    labelEntry.ManufacturerItem = DetermineLabelDisplay(mappedWishListLine.ManufacturerItem, parameter, "ManufacturerItem");

                    labelEntry.BarcodeFormat = barcode ?? string.Empty;
                    // Barcode data is chosen by BarcodeField and is not limited by DisplayFields,
                    // so a barcode can encode a field whose text is hidden on the label.
                    labelEntry.BarcodeData = GetBarcodeData(mappedWishListLine, parameter) ?? string.Empty;

                    ((IDictionary<string, object>)labelModel).Add($"Label{i + 1}", EmailTemplateRenderer.Render(labelLayoutView, labelEntry));
                }

                // The sheet model holds already-rendered label HTML under keys Label1 onward, not
                // raw line data.
                labelModelList.Add(labelModel);
            }

            var labelSheetLayoutView = PdfViewProvider.GetView(parameter?.Layout == "Avery22806" ? "Avery22806LabelSheet" : "Avery94224LabelSheet");

            var htmlLabelSheetDocuments = new List<string>();

            // Each HTML document holds up to eight sheets. For example, 20 sheets give three
            // documents of 8, 8 and 4 sheets.
            foreach (var labels in labelModelList.Batch(8))
            {
                dynamic pagesModel = new ExpandoObject();
                pagesModel.Pages = labels;
                pagesModel.BarcodeFormat = barcode ?? string.Empty;
                pagesModel.BaseUrl = baseUrl;

                htmlLabelSheetDocuments.Add(EmailTemplateRenderer.Render(labelSheetLayoutView, pagesModel));
            }

            return htmlLabelSheetDocuments;
        }

        protected override EmailList GetEmailList(IUnitOfWork unitOfWork)
        {
            var repository = unitOfWork.GetTypedRepository<IEmailListRepository>();
            // Creates the list if no list with this name exists yet, so the first send works
            // without any prior setup.
            return repository.GetOrCreateByName("WishListLabelsPDF", "Wish List Label PDF");
        }

        protected override ExpandoObject GetEmailModel(UserProfileDto? currentUser, WishList parentObject)
        {
            dynamic model = new ExpandoObject();

            // A null user yields empty names rather than failing, but the wish list itself must be
            // non-null.
            model.FirstName = currentUser?.FirstName ?? string.Empty;
            model.LastName = currentUser?.LastName ?? string.Empty;
            model.WishListName = parentObject.Name ?? string.Empty;

            return model as ExpandoObject;
        }

        protected override SendWishListPdfResult GetResult()
        {
            return new SendWishListPdfResult();
        }

        protected override void SendErrorEmail(UserProfileDto userProfile, IUnitOfWork unitOfWork, Exception e)
        {
            // The null-conditional operators on e keep the logging from throwing when no exception
            // object is passed.
            LogHelper.For(this).Error("Error sending Wish List Email: " + e?.Message + " " + e?.StackTrace);
            var emailListRepository = unitOfWork.GetTypedRepository<IEmailListRepository>();

            var emailList = emailListRepository.GetOrCreateByName("WishListLabelsPDFError", "Wish List Label PDF Error");

            dynamic model = new ExpandoObject();
            // userProfile is dereferenced without a check here, so the caller must pass a non-null
            // profile.
            model.FirstName = userProfile.FirstName;
            model.LastName = userProfile.LastName;
            // The error email goes only to the requesting user's address, using the separate error
            // email list.
            var emailParameter = new SendEmailListParameter()
            {
                ToAddresses = new List<string>(1) { userProfile.Email },
                UnitOfWork = unitOfWork,
                EmailListId = emailList.Id,
                TemplateModel = model,
            };

            EmailService.SendEmailList(emailParameter);
        }
        
        private object? DetermineLabelDisplay(object? value, SendWishListPdfParameter parameter, string fieldName)
        {
            // Returns the value only when the parameter, its DisplayFields and a match on
            // fieldName all exist. Otherwise it returns an empty string, so the template never
            // receives null for a hidden field.
            return parameter?.DisplayFields?.Contains(fieldName) == true ? value : string.Empty;
        }

        private string? GetBarcodeData(WishListLineModel wishListLine, SendWishListPdfParameter parameter)
        {
            var barcodeFormat = parameter?.BarcodeFormat;

            // BarcodeField "URL" builds the product URL from parameter.BaseUrl, not from the
            // baseUrl passed to the label generator, so BaseUrl must hold an absolute URI.
            // "CustomerName" and "ManufacturerItem" select those fields. Any other value,
            // including null, falls through to ErpNumber.
            if (parameter?.BarcodeField == "URL")
            {
                var baseUri = new Uri(parameter.BaseUrl ?? string.Empty);
                return ModifyForFormat(new Uri(baseUri, wishListLine.ProductUri).ToString(), barcodeFormat);
            }

            if (parameter?.BarcodeField == "CustomerName")
            {
                return ModifyForFormat(wishListLine.CustomerName, barcodeFormat);
            }

            if (parameter?.BarcodeField == "ManufacturerItem")
            {
                return ModifyForFormat(wishListLine.ManufacturerItem, barcodeFormat);
            }

            return ModifyForFormat(wishListLine.ErpNumber, barcodeFormat);
        }

        private string? ModifyForFormat(string? value, string? barcodeFormat)
        {
            // Code 39 uses the asterisk as its start and stop character, so "AB12" becomes
            // "*AB12*". Null or empty values, and values for other formats, are returned
            // unchanged.
            if (barcodeFormat == "Code39" && value?.Length > 0)
            {
                return "*" + value + "*";
            }

            return value;
        }

        protected override SendWishListPdfResult ValidateContext(SendWishListPdfParameter parameter, UserProfileDto? currentUser)
        {
            var result = new SendWishListPdfResult();
            // The user is checked before the wish list id, so a request with neither reports
            // InvalidUser.
            if (currentUser == null)
            {
                result.ResultCode = ResultCode.Error;
                result.SubCode = SubCode.InvalidUser;
                return result;
            }

            // Only the empty Guid is rejected here. Whether the id points to an existing list is
            // not checked at this step.
            if (parameter.WishListId == Guid.Empty)
            {
                result.ResultCode = ResultCode.Error;
                result.SubCode = SubCode.RequiredField;
                result.Messages = new List<ResultMessage>(1)
                {
                    new ResultMessage() { Message = "WishListId is Required" },
                };
                return result;
            }

            // Success returns a new result object, not the one built above.
            return new SendWishListPdfResult() { ResultCode = ResultCode.Success };
        }

        protected override WishList GetParentObject(SendWishListPdfParameter parameter, IServiceScope scope)
        {
            // The result code of GetWishList is not checked here. Only its WishList property is
            // returned.
            return _wishListService.GetWishList(new GetWishListParameter() { WishListId = parameter.WishListId }).WishList;
        }

        protected override IList<GetWishListLineResult> GetDataModel(
            SendWishListPdfParameter parameter,
            WishList parentObject,
            IServiceScope scope)
        {
            IList<GetWishListLineResult> wishListLines;
            // A non-empty LineIds restricts the lines through GetWishList. A null or empty LineIds
            // loads the whole collection by passing the PDF parameter itself as the collection
            // query. Either path throws when the service reports anything other than Success.
            if (parameter.LineIds?.Count > 0)
            {
                var wishListResult = _wishListService.GetWishList(new GetWishListParameter() { WishListId = parameter.WishListId, WishListLineIds = parameter.LineIds });

                if (wishListResult.ResultCode != ResultCode.Success)
                {
                    throw new Exception("Unable to load wish list with specified lines while generating label PDF. Result message: " + wishListResult.Message);
                }

                wishListLines = wishListResult.GetWishListLineResults;
            }
            else
            {
                var lineCollectionResult = _wishListService.GetWishListLineCollection(parameter);

                if (lineCollectionResult.ResultCode != ResultCode.Success)
                {
                    throw new Exception("Unable to load wish list lines to generate label PDF. Result message: " + lineCollectionResult.Message);
                }

                wishListLines = lineCollectionResult.GetWishListLineResults;
            }

            return wishListLines;
        }
    }
}
