/*
 * Tests the contact-us and tell-a-friend services resolved from the test container, against the
 * shared test database. The constructor stores a language and persona if none exist and points the
 * cache mock at them as the defaults. It also gives the email settings mock a default sender and
 * makes the non-HTTP site context return a website. Dispose resets the shared site-context and
 * cache mocks so later tests start without these setups. The test submits a form to two
 * recipients, finds the stored message by its unique topic, then checks that tell-a-friend refuses
 * an empty friend's address.
 */
namespace Jalnotec.Tests.Accounts
{
    using System;
    using System.Dynamic;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Email.Services;
    using Jalnotec.Email.Services.Parameters;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// api/v1/email/contactus and .../tellafriend's services as the container hands them out, against
    /// the test database: the message is stored with its recipients under the list's template.
    /// </summary>
    public class ContactUsAndTellAFriendTests : IDisposable
    {
        public ContactUsAndTellAFriendTests()
        {
            // A new list's template content is made in the default language and persona (the test database may have none).
            var unitOfWork = TestDatabase.UnitOfWork();
            // Only whether some row exists matters here, so FirstOrDefault takes whichever row
            // comes first.
            var language = unitOfWork.GetRepository<Language>().GetTable().FirstOrDefault();
            var persona = unitOfWork.GetRepository<Persona>().GetTable().FirstOrDefault();
            if (language == null)
            {
                // The assignment inside the Insert call leaves the new entity in language, so the
                // cache setup below works whether the row was found or created.
                unitOfWork.GetRepository<Language>().Insert(language = new Language { LanguageCode = "en-us", Description = "English", CultureCode = "en-US", IsDefault = true });
            }

            if (persona == null)
            {
                unitOfWork.GetRepository<Persona>().Insert(persona = new Persona { Name = "Default", IsDefault = true });
            }

            // The rows are saved before the cache setups hand out their ids, so content made under
            // them refers to stored entities.
            unitOfWork.Save();
            // The cache answers with this one language marked default, whatever else the database
            // holds.
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Language, LanguageDto>()).Returns(new[] { new LanguageDto(language) { IsDefault = true } });
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Persona, PersonaDto>()).Returns(new[] { new PersonaDto { Id = persona.Id, Name = persona.Name, IsDefault = true } });
            // Mock.Get works only because the locator's EmailsSettings is a Moq mock; its
            // DefaultEmail becomes the sender address.
            Mock.Get(TestDatabase.Locator.GetInstance<EmailsSettings>()).SetupGet(o => o.DefaultEmail).Returns("shop@example.com");
            // Mock.Of with a predicate builds a context whose WebsiteDto is a website with a fresh
            // Id for each test instance.
            SiteContextService().Setup(o => o.GetSiteContext()).Returns(Mock.Of<ISiteContext>(o => o.WebsiteDto == new WebsiteDto { Id = Guid.NewGuid(), Name = "Shop" }));
        }

        public void Dispose()
        {
            // These mocks are shared through the locator by every test class, so their setups must
            // not outlive this test.
            SiteContextService().Reset();
            TestDatabase.CacheManager.Reset();
        }

        /// <summary>
        /// The service is fetched by its registration name, so this is the instance the services
        /// use outside a web request.
        /// </summary>
        private static Mock<ISiteContextService> SiteContextService() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));

        [Fact]
        public void ContactUs_MailsEachAddressTheTopicAndMessage_AndTellAFriendWantsTheFriendsAddress()
        {
            // A GUID in "N" form makes the topic unique, so the Single lookup below finds only
            // this run's message in the shared database.
            var topic = "Topic " + Guid.NewGuid().ToString("N");
            dynamic model = new ExpandoObject();
            model.FirstName = "Ann";
            model.LastName = "Lee";
            model.Email = "ann@example.com";
            model.PhoneNumber = "555";
            model.Topic = topic;
            model.Message = "Two pallets, please";

            // EmailTo holds two addresses separated by a comma, and the assertions expect them to
            // be stored as two separate To addresses.
            TestDatabase.Locator.GetInstance<IContactUsService>().SubmitContactUsForm(new ContactUsParameter { EmailTo = "sales@example.com,support@example.com", Topic = topic, EmailModel = model });

            // The stored subject only ends with ": " plus the topic, so the match is by suffix.
            var stored = TestDatabase.UnitOfWork().GetRepository<EmailMessage>().GetTable().Single(o => o.Subject.EndsWith(": " + topic));
            // The addresses are sorted so the comparison does not depend on the order they were
            // stored in.
            Assert.Equal(new[] { "sales@example.com", "support@example.com" }, stored.EmailMessageAddresses.Where(o => o.Type == "To").Select(o => o.EmailAddress).OrderBy(o => o));
            Assert.Contains("Two pallets, please", stored.Body);

            // The empty friend's address is expected to come back as the EmailRequired sub-code,
            // not as an exception.
            var result = TestDatabase.Locator.GetInstance<ITellAFriendService>().TellAFriend(new TellAFriendParameter { FriendsEmailAddress = string.Empty, EmailModel = new ExpandoObject() });
            Assert.Equal(SubCode.EmailRequired, result.SubCode);
        }
    }
}
