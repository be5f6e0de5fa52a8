/*
 * Carries the user profile name to remember and how many days to keep it, defaulting to 30 days
 * when none is given.
 */
namespace Jalnotec.Core.Context.Services.Parameters
{
    public class SetRememberedUserProfileParameter
    {
        public SetRememberedUserProfileParameter(string rememberedUserProfileName, int daysToRetainUser = 30)
        {
            RememberedUserProfileName = rememberedUserProfileName;
            DaysToRetainUser = daysToRetainUser;
        }

        public string RememberedUserProfileName { get; set; }
        public int DaysToRetainUser { get; set; }
    }
}
