/*
 * Sends a tell-a-friend email. It checks the friend's address, fetches or creates the email list
 * named "TellAFriend", and asks the email service to send that list to that one address using the
 * caller's dynamic model. The constructor takes one unit of work, which every call on the instance
 * shares. The same unit of work is passed to the email service, so the list lookup and the send
 * share it. The current site's website, when there is one, sets which website's template is used.
 */
using System.Collections.Generic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Email.Services.Parameters;
using Jalnotec.Email.Services.Results;
using Jalnotec.Data.Entities;

namespace Jalnotec.Email.Services
{
    public class TellAFriendService : ITellAFriendService, IDependency
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IEmailService EmailService;

        public TellAFriendService(IUnitOfWorkFactory unitOfWorkFactory, IEmailService emailService)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.EmailService = emailService;
        }

        public virtual TellAFriendResult TellAFriend(TellAFriendParameter parameter)
        {
            // A null or empty address returns an Error result with SubCode EmailRequired and sends
            // nothing. A whitespace-only address still passes this check.
            if (string.IsNullOrEmpty(parameter.FriendsEmailAddress))
            {
                return new TellAFriendResult()
                {
                    ResultCode = ResultCode.Error,
                    SubCode = SubCode.EmailRequired,
                    Messages = new List<ResultMessage>()
                    {
                        new ResultMessage()
                        {
                            Message = MessageProvider.Current.Email_TellAFriend_EmailIsRequiredErrorMessage
                        }
                    }
                };
            }

            var emailListRepository = UnitOfWork.GetTypedRepository<IEmailListRepository>();
            var emailList = emailListRepository.GetOrCreateByName("TellAFriend", "Your Friend has Sent You a Message", "");

            // The null-conditional gives a null TemplateWebsiteId when the site context has no
            // WebsiteDto, instead of throwing.
            var siteWebsiteId = SiteContext.Current.WebsiteDto?.Id;

            var emailServiceParameter = new SendEmailListParameter
            {
                EmailListId = emailList.Id,
                ToAddresses = new List<string>() { parameter.FriendsEmailAddress },
                TemplateModel = parameter.EmailModel,
                UnitOfWork = UnitOfWork,
                TemplateWebsiteId = siteWebsiteId
            };

            EmailService.SendEmailList(emailServiceParameter);

            // A new result with its default fields is returned after the send, because
            // SendEmailList's outcome is not examined here.
            return new TellAFriendResult();
        }
    }
}
