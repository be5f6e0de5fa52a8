/*
 * Pipeline contract for account work: finding a custom landing page, building the GetAccount
 * result, setting, listing and naming roles, and assigning or unassigning customers. Each step
 * takes a Parameter type and returns a matching Result type from the pipelines namespaces.
 */
namespace Jalnotec.Account.Services.Pipelines
{
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Account.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IAccountPipeline : ISingletonLifetime, IDependency
    {
        GetCustomLandingPageResult GetCustomLandingPage(GetCustomLandingPageParameter parameter);

        CreateGetAccountResultResult CreateGetAccountResult(CreateGetAccountResultParameter parameter);

        SetRoleResult SetRole(SetRoleParameter parameter);

        GetRolesResult GetRoles(GetRolesParameter parameter);

        GetRoleNameResult GetRoleName(GetRoleNameParameter parameter);

        AssignCustomerResult AssignCustomer(AssignCustomerParameter parameter);

        UnassignCustomerResult UnassignCustomer(UnassignCustomerParameter parameter);        
    }
}
