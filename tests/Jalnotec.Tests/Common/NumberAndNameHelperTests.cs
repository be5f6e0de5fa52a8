/*
 * Checks money rounding and discounts in NumberHelper, and the prefix AdminUserNameHelper adds to
 * admin user names.
 */
namespace Jalnotec.Tests.Common
{
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Security;
    using Xunit;

    public class NumberAndNameHelperTests
    {
        [Fact]
        public void RoundCurrency_RoundsHalfCentAwayFromZero()
        {
            // 3.335 × 3 = 10.005, a half cent, which rounds to 10.01; -10.005 goes to -10.01, away
            // from zero.
            Assert.Equal(10.01m, NumberHelper.RoundCurrency(3.335m * 3));
            Assert.Equal(-10.01m, NumberHelper.RoundCurrency(-10.005m));
            Assert.Equal(10.00m, NumberHelper.RoundCurrency(10.004m));
        }

        [Fact]
        public void Discounts_AreRoundedAsMoney_AndApplyLeavesTheRest()
        {
            // 19.99 × 0.15 = 2.9985, which rounds to 3.00; ApplyDiscount then gives 19.99 - 3.00 =
            // 16.99.
            Assert.Equal(3.00m, NumberHelper.GetDiscount(19.99m, 0.15m));
            Assert.Equal(16.99m, NumberHelper.ApplyDiscount(19.99m, 0.15m));
        }

        [Fact]
        public void AdminUserNames_CarryThePrefixInTheIdentityStoreOnly()
        {
            var identityName = AdminUserNameHelper.AddPrefix("jo");

            Assert.Equal("admin_jo", identityName);
            // The prefix check ignores case and returns false for null. RemovePrefix leaves a name
            // without the prefix unchanged.
            Assert.True(AdminUserNameHelper.IsAdminUser("ADMIN_jo"));
            Assert.False(AdminUserNameHelper.IsAdminUser("jo"));
            Assert.False(AdminUserNameHelper.IsAdminUser(null));
            Assert.Equal("jo", AdminUserNameHelper.RemovePrefix(identityName));
            Assert.Equal("jo", AdminUserNameHelper.RemovePrefix("jo"));
        }
    }
}
