/*
 * Contract for reading, adding, updating and removing account payment profiles, marked
 * DependencyInterceptable. Single profiles and collections are read through separate calls. Each
 * operation takes its own parameter object and returns its own result type, so one call's inputs
 * can change without altering the others.
 */
namespace Jalnotec.Account.Services
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyInterceptable]
    public interface IAccountPaymentProfileService : IDependency
    {
        GetAccountPaymentProfileCollectionResult GetAccountPaymentProfileCollection(GetAccountPaymentProfileCollectionParameter parameter);

        GetAccountPaymentProfileResult GetAccountPaymentProfile(GetAccountPaymentProfileParameter parameter);

        AddAccountPaymentProfileResult AddAccountPaymentProfile(AddAccountPaymentProfileParameter parameter);

        UpdateAccountPaymentProfileResult UpdateAccountPaymentProfile(UpdateAccountPaymentProfileParameter parameter);

        RemoveAccountPaymentProfileResult RemoveAccountPaymentProfile(RemoveAccountPaymentProfileParameter parameter);
    }
}
