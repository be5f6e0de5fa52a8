/*
 * Extension point that updates an email model through CustomizeEmailModelParameter.
 */
namespace Jalnotec.Account.Emails
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface ICustomizeEmailModel : IExtension
    {
        void UpdateEmailModel(CustomizeEmailModelParameter customizeEmailModelParameter);
    }
}
