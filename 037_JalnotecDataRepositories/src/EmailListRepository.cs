/*
 * Returns the email list with a given name, creating it when absent. A new list is linked to the
 * site-independent email template of the same name, and that template and its content manager are
 * created first when missing.
 */
using System.Linq;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class EmailListRepository : Repository<EmailList>, IEmailListRepository
    {
        public const string EmailListCustomLanguageKey = "EmailListCustomLanguage";

        public EmailList GetOrCreateByName(string name, string defaultSubject, string defaultDescription = "")
        {
            // The template and its content manager are loaded together with an existing list.
            var emailList = this.GetTable().Include(o => o.EmailTemplate!.ContentManager).FirstOrDefault(o => o.Name == name);

            if (emailList != null)
            {
                return emailList;
            }

            // Only a template without a website is reused, which is matched by name.
            var emailTemplate = this.DataProvider.LinqQuery<EmailTemplate>().Include(o => o.ContentManager).FirstOrDefault(o => o.Name == name && o.WebsiteId == null);
            if (emailTemplate == null)
            {
                emailTemplate = new EmailTemplate
                {
                    Name = name,
                    Description = defaultDescription,
                    ContentManager = new ContentManager { Name = "EmailTemplate" }
                };

                // The content manager is inserted before the template that refers to it.
                this.DataProvider.Insert(emailTemplate.ContentManager);
                this.DataProvider.Insert(emailTemplate);
            }

            emailList = new EmailList
            {
                Name = name,
                Subject = defaultSubject,
                EmailTemplate = emailTemplate
            };

            this.Insert(emailList);
            // Save runs only on the create path, so returning an existing list does not save.
            this.DataProvider.Save();

            return emailList;
        }
    }
}
