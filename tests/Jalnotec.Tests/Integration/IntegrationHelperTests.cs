namespace Jalnotec.Tests.Integration
{
    using Jalnotec.Integration;
    using Xunit;

    public class IntegrationHelperTests
    {
        /// <summary>Each integration enum comes as its name and its members with their positions.</summary>
        [Fact]
        public void GetAllIntegrationEnumList_ListsEachIntegrationEnumWithItsMembers()
        {
            var list = IntegrationHelper.GetAllIntegrationEnumList();

            Assert.Equal(11, list.Count);
            Assert.Contains("LookupErrorHandlingType|Warning!0,Error!1,Ignore!2", list);
        }
    }
}
