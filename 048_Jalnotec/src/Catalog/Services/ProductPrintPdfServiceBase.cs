using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Net.Mail;
using System.Web;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Common;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Templating;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;

namespace Jalnotec.Catalog.Services
{
    /// <summary>
    /// Abstract class to facilitate the Print PDF flow. Implementations define the abstract steps; the caller invokes <see cref="SendPdf"/>
    /// which validates the request, generates the PDF in the background and e-mails it to the current user.
    /// </summary>
    public abstract class ProductPrintPdfServiceBase<
        TParameterType, TParentObjectType, TObjectType, TResultType>
        where TParameterType : PagingParameterBase, ISendPdfParameter
        where TParentObjectType : EntityBase
        where TResultType : ResultBase
    {
        protected readonly IEmailTemplateRenderer EmailTemplateRenderer;
        protected readonly IPdfGenerator PdfGenerator;
        protected readonly IPdfViewProvider PdfViewProvider;
        protected readonly IFileProvider FileProvider;
        protected readonly IEmailService EmailService;
        protected readonly IScopedTaskRunner ScopedTaskRunner;
        protected readonly ISiteContext LocalSiteContext;
        

        protected ProductPrintPdfServiceBase(
            IPdfGenerator pdfGenerator,
            IPdfViewProvider pdfViewProvider,
            IEmailTemplateRenderer emailTemplateRenderer,
            IEmailService emailService,
            IScopedTaskRunner scopedTaskRunner,
            IFileProvider fileProvider)
        {
            this.EmailTemplateRenderer = emailTemplateRenderer;
            this.PdfGenerator = pdfGenerator;
            this.PdfViewProvider = pdfViewProvider;
            this.FileProvider = fileProvider;
            this.EmailService = emailService;
            this.ScopedTaskRunner = scopedTaskRunner;
            // The context is captured at construction time because the work in SendPdf runs later
            // in a separate scope that would not carry the request's site context.
            this.LocalSiteContext = SiteContext.Current;
        }

        public TResultType SendPdf(TParameterType parameter)
        {
            // A remembered user is accepted when no user is signed in; if both are null,
            // ValidateContext receives null, and the e-mail steps below would read
            // currentUser.Email.
            var currentUser = this.LocalSiteContext.UserProfileDto ?? this.LocalSiteContext.RememberedUserProfileDto;

            var validateResult = this.ValidateContext(parameter, currentUser);
            // Any result code other than Success stops the flow before a background task is
            // queued, and the validation result is returned to the caller unchanged.
            if (validateResult.ResultCode != ResultCode.Success)
            {
                return validateResult;
            }

            var baseUrl = HttpContextProvider.Current.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority);

            // SendPdf returns without waiting for this task, so generation and e-mail failures
            // never reach the caller; they are reported only through SendErrorEmail.
            this.ScopedTaskRunner.Run(scope =>
            {
                var unitOfWork = scope.ServiceProvider.GetRequiredService<IUnitOfWorkFactory>().GetUnitOfWork();

                try
                {
                    // The background task may run on another thread, so the site context captured
                    // in the constructor is restored here; without it, code in the steps that
                    // reads SiteContext.Current would see no site or the wrong one.
                    SiteContext.SetSiteContext(LocalSiteContext);
                    scope.ServiceProvider.GetRequiredService<Jalnotec.Core.Interfaces.Plugins.SystemSetting.ISystemSettingProvider>().SetCurrentWebsiteId(LocalSiteContext.WebsiteDto.Id);
                    
                    // Generate asset file(s) (pdf, labels, etc)
                    var parentObject = this.GetParentObject(parameter, scope);
                    var dataModel = this.GetDataModel(parameter, parentObject, scope);
                    var fileName = this.GetFileName(parentObject);

                    var pdfHtml = this.GenerateAveryLabelHtml(parameter, dataModel, baseUrl);

                    var pdfStream = new MemoryStream();
                    // The returned task is waited on, so the stream is complete before it is
                    // attached below.
                    this.PdfGenerator.GeneratePdfsAsync(pdfHtml, pdfStream, this.GetPdfGeneratorOptions(parameter, baseUrl)).GetAwaiter().GetResult();

                    // Configure the email parameters
                    var emailList = this.GetEmailList(unitOfWork);
                    var emailModel = this.GetEmailModel(currentUser, parentObject);

                    this.EmailService.SendEmailList(
                        new SendEmailListParameter
                        {
                            ToAddresses = new List<string> { currentUser.Email },
                            Attachments = new List<AttachmentDto> { new AttachmentDto(pdfStream, fileName, "application/pdf") },
                            UnitOfWork = unitOfWork,
                            EmailListId = emailList.Id,
                            TemplateModel = emailModel
                        });
                }
                catch (Exception e)
                {
                    // Every exception from the steps above, including ones from the steps that
                    // derived classes implement, is turned into an error e-mail rather than being
                    // rethrown.
                    this.SendErrorEmail(currentUser, unitOfWork, e);
                }
                finally
                {
                    // The unit of work is closed on both success and failure, after any error
                    // e-mail has been sent with it.
                    unitOfWork.Close();
                }
            });

            // The result is built before the PDF exists, so it can report only that the request
            // was accepted, not that the e-mail was delivered.
            return this.GetResult();
        }

        public PdfGeneratorOptions GetPdfGeneratorOptions(TParameterType parameter, string baseUrl)
        {
         
            // All margins are zero on an 8.5 by 11 page so that the label HTML lines up with the
            // full-page overlay.
            return new PdfGeneratorOptions
            {
                PageMarginTop = 0,
                PageMarginRight = 0,
                PageMarginBottom = 0,
                PageMarginLeft = 0,
                BackgroundImageData = this.GetOverlayData(parameter),
                PageWidthAndHeight = new Tuple<double, double>(8.5, 11),
                BaseUrl = baseUrl
            };
           
        }

        private byte[] GetOverlayData(TParameterType parameter)
        {
            // A null parameter or AddOverlay set to false means the PDF is produced with no
            // background image.
            if (parameter == null || !parameter.AddOverlay)
            {
                return null;
            }

            // Any layout value other than "Avery22806", including null, falls back to the
            // rectangle label overlay.
            var overlayPath = parameter.Layout == "Avery22806"
                ? "~/SystemResources/Pdf/Avery22806PrinttotheEdgeSquareLabels.pdf"
                : "~/SystemResources/Pdf/AveryPresta94224RectangleLabels.pdf";

            var overlayFileInfo = this.FileProvider.GetFileInfo(overlayPath);

            // A missing overlay file does not fail the flow; the PDF is simply generated without
            // the overlay.
            if (!overlayFileInfo.Exists)
            {
                return null;
            }

            using (var memory = new MemoryStream())
            {
                // The stream from CreateReadStream is not disposed here; only the copy in memory
                // is.
                overlayFileInfo.CreateReadStream().CopyTo(memory);
                return memory.ToArray();
            }
        }

        /// <summary>
        /// This method should be overridden to perform validation on the current user and parameter that was provided and return a message if error occurs
        /// </summary>
        /// <param name="parameter">The email parameter object</param>
        /// <param name="currentUser">The current user</param>
        /// <returns></returns>
        protected abstract TResultType ValidateContext(TParameterType parameter, UserProfileDto currentUser);

        /// <summary>
        /// This method should be overridden to retrieve the parent object based on the parameter
        /// Only get one for use in generating the email content
        /// </summary>
        /// <param name="parameter">The email parameter object</param>
        /// <param name="scope">scope</param>
        /// <returns></returns>
        protected abstract TParentObjectType GetParentObject(TParameterType parameter, IServiceScope scope);

        /// <summary>
        /// This method should be overridden to set the data model that should be processed in the flow
        /// </summary>
        /// <param name="parameter">The email parameter object</param>
        /// <param name="parentObject">The parent object as defined by calling <see cref="GetParentObject"/></param>
        /// <param name="scope">scope</param>
        /// <returns></returns>
        protected abstract IList<TObjectType> GetDataModel(TParameterType parameter, TParentObjectType parentObject, IServiceScope scope);


        /// <summary>
        /// The returned name is used as the attachment file name of the PDF.
        /// </summary>
        protected abstract string GetFileName(TParentObjectType parentObject);

        /// <summary>
        /// Each string in the list is passed to the PDF generator as HTML for the label sheet.
        /// </summary>
        protected abstract List<string> GenerateAveryLabelHtml(TParameterType parameter, IList<TObjectType> results, string baseUrl);


        /// <summary>
        /// The Id of the returned list selects which e-mail list sends the PDF.
        /// </summary>
        protected abstract EmailList GetEmailList(IUnitOfWork unitOfWork);

        /// <summary>
        /// This method should be overridden to set the model that is to be passed into the email template
        /// Called near the end of the flow
        /// </summary>
        /// <param name="currentUser">The current user's dto</param>
        /// <param name="parentObject">The parent object as defined by calling <see cref="GetParentObject"/></param>
        /// <returns></returns>
        protected abstract ExpandoObject GetEmailModel(UserProfileDto currentUser, TParentObjectType parentObject);

        /// <summary>
        /// This method should be overridden to set the final result of the service
        /// </summary>
        /// <returns></returns>
        protected abstract TResultType GetResult();

        /// <summary>
        /// A method that gets called if an error occurs in any method in the flow (mainly from <see cref="IScopedTaskRunner.Run"/>
        /// </summary>
        /// <param name="userProfile">The current user's profile dto</param>
        /// <param name="unitOfWork">The current unit of work</param>
        /// <param name="e">The exception that occurred</param>
        protected abstract void SendErrorEmail(UserProfileDto userProfile, IUnitOfWork unitOfWork, Exception e);
    }

}
