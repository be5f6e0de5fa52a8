/*
 * Carries the name of a user profile to remember and how many days to keep it.
 */
namespace Jalnotec.Core.Context.Services.Parameters
{
    public class SetRememberedUserProfileParameter
    {
        /// <summary>
        /// daysToRetainUser defaults to 30 when omitted; the value is stored as given.
        /// </summary>
        public SetRememberedUserProfileParameter(string rememberedUserProfileName, int daysToRetainUser = 30)
        {
            this.RememberedUserProfileName = rememberedUserProfileName;
            this.DaysToRetainUser = daysToRetainUser;
        }

        public string RememberedUserProfileName { get; set; }

        public int DaysToRetainUser { get; set; }
    }
}
