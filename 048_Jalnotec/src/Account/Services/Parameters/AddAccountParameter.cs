/*
 * Carries the inputs for creating an account: the constructor fills email, user name, password and
 * the activation flag, while IsGuest stays false unless it is set afterwards.
 */
namespace Jalnotec.Account.Services.Parameters
{
    public class AddAccountParameter : AccountParameterBase
    {
        public AddAccountParameter(string email, string userName, string password, bool requiresActivation)
        {
            this.Email = email;
            this.UserName = userName;
            this.Password = password;
            this.RequiresActivation = requiresActivation;
        }

        public string UserName { get; set; }

        public bool IsGuest { get; set; }

        public bool RequiresActivation { get; set; }
    }
}
