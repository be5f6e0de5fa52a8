namespace Jalnotec.Tests.Accounts
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Message.Services;
    using Jalnotec.Message.Services.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// A service call through the container's registration runs in its [Transaction] (the TransactionHandler
    /// of the interception policy): what its handlers change is saved when the call returns.
    /// </summary>
    public class MessageTransactionTests : IDisposable
    {
        private static Mock<ISiteContextService> SiteContextService() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));

        public void Dispose() => SiteContextService().Reset();

        [Fact]
        public void MarkingAMessageRead_IsSavedByTheCallsTransaction()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var user = new UserProfile { UserName = "msg_" + Guid.NewGuid().ToString("N"), FirstName = "Mia", LastName = "Reed", Email = "mia@example.com" };
            var message = new Jalnotec.Data.Entities.Message { Subject = "Welcome", Body = "Hello", DateToDisplay = DateTimeOffset.Now.AddDays(-1) };
            unitOfWork.DataProvider.Insert(user);
            unitOfWork.DataProvider.Insert(message);
            unitOfWork.Save();
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = user.Id });
            SiteContextService().Setup(o => o.GetSiteContext()).Returns(siteContext.Object);

            var result = TestDatabase.Locator.GetInstance<IMessageService>().UpdateMessage(new UpdateMessageParameter(message.Id) { IsRead = true });

            Assert.True(result.HasRead);
            Assert.True(TestDatabase.UnitOfWork().GetRepository<MessageStatus>().GetTable().Single(o => o.MessageId == message.Id && o.UserProfileId == user.Id).HasRead);
        }

        [Fact]
        public void ASaveThatFails_RollsTheCallsTransactionBack()
        {
            // The retry policy is what the TransactionHandler runs a [Transaction] call in; a user name
            // longer than its column fails the save.
            var unitOfWork = TestDatabase.UnitOfWork();

            Assert.ThrowsAny<Exception>(() => TestDatabase.Locator.GetInstance<IRetryPolicy>().Execute(
                () => unitOfWork.DataProvider.Insert(new UserProfile { UserName = new string('m', 300), FirstName = "Mia", LastName = "Reed", Email = "mia@example.com" }),
                unitOfWork));

            Assert.False(unitOfWork.DataProvider.TransactionActive);
        }

        [Fact]
        public void AnExceptionThroughAnInterceptedGenericMethod_KeepsAStackTraceThatFormats()
        {
            // The pipe factory is intercepted and its method generic: under Mono a stack through the generic
            // method's proxy invocation can't be formatted, and the site answered the host's error page.
            var pipes = TestDatabase.Locator.GetInstance<IPipeAssemblyFactory>();

            var thrown = Assert.ThrowsAny<System.Xml.XmlException>(() => pipes.ExecutePipeline(new CreatePunchOutSessionParameter { Xml = "not xml" }, new CreatePunchOutSessionResult()));

            Assert.Contains("CreateXmlDocument", thrown.StackTrace);
        }

        [Fact]
        public void TheSettingsServices_AreFoundTyped_ByTheSettingsCollection()
        {
            // The settings collection casts each ISettingsService to its typed form and keys it by the class's
            // name: a proxy of the bare interface (no [Transaction] to run on it) hid both.
            var services = TestDatabase.Locator.GetAllInstances<Jalnotec.Core.Services.ISettingsService>().ToList();

            Assert.Contains(services, o => o.GetType().Name == "WebsiteService");
            Assert.All(services, o => Assert.IsAssignableFrom<Jalnotec.Core.Services.ISettingsService<Jalnotec.Core.Services.ResultBase>>(o));
        }
    }
}
