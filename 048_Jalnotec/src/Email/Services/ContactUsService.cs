/*
 * Sends a contact-us form as an email through the shared email-list mechanism. SubmitContactUsForm
 * makes sure an email list named "ContactUsTemplate" exists and looks for a list whose template
 * belongs to the current website, so the subject can be translated per site. It then builds a
 * SendEmailListParameter and passes it to IEmailService. The unit of work is taken once in the
 * constructor and reused for both the lookups and the send, and the result is always an empty
 * ContactUsResult.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Email.Services.Parameters;
using Jalnotec.Email.Services.Results;

namespace Jalnotec.Email.Services
{
    public interface IContactUsService : IHandlerService
    {
        ContactUsResult SubmitContactUsForm(ContactUsParameter parameter);
    }

    public class ContactUsService : IContactUsService, IDependency
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IEmailService EmailService;
        protected readonly IEntityTranslationService EntityTranslationService;

        public ContactUsService(IUnitOfWorkFactory unitOfWorkFactory, IEmailService emailService, IEntityTranslationService entityTranslationService)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.EmailService = emailService;
            this.EntityTranslationService = entityTranslationService;
        }

        public virtual ContactUsResult SubmitContactUsForm(ContactUsParameter parameter)
        {
            // The list is fetched by name and created with these defaults when missing, so its id
            // is always the one used for sending.
            var emailList = this.UnitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("ContactUsTemplate", "Contact Us", string.Empty);
            // This may be null when no template for the current website matches; the subject then
            // falls back to emailList.
            var websiteEmailList = this.UnitOfWork.GetRepository<EmailList>().GetTable().FirstOrDefault(o => o.EmailTemplate.Name == "ContactUsTemplate" && o.EmailTemplate.WebsiteId == SiteContext.Current.WebsiteDto.Id);

            // EmailTo is split on commas without trimming, so "a, b" yields " b". A null EmailTo
            // throws here. With a translated subject "Contact Us" and Topic "Billing", the subject
            // becomes "Contact Us: Billing".
            SendEmailListParameter sendEmailListParameter = new SendEmailListParameter
            {
                EmailListId = emailList.Id,
                ToAddresses = parameter.EmailTo.Split(','),
                TemplateModel = parameter.EmailModel,
                Subject = this.EntityTranslationService.TranslateProperty((websiteEmailList ?? emailList), (o => o.Subject)) + ": " + parameter.Topic,
                UnitOfWork = this.UnitOfWork,
                TemplateWebsiteId = SiteContext.Current.WebsiteDto.Id
            };

            this.EmailService.SendEmailList(sendEmailListParameter);

            return new ContactUsResult();
        }
    }
}
