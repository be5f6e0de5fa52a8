/*
 * Entry points for the account pipelines. Each method passes its parameter and a freshly made
 * result of the matching type to the pipe assembly factory. The factory's ExecutePipeline works
 * from those types and returns the result. The GetRoles pipe in this document implements IPipe for
 * the same pair that the GetRoles method here uses. The class holds only the factory reference.
 */
namespace Jalnotec.Account.Services.Pipelines
{
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Account.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// Each call runs the pipes registered for its parameter and result types.
    /// </summary>
    public sealed class AccountPipeline : IAccountPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public AccountPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        /// <summary>
        /// Results are always created here, so nothing from one call leaks into the next through
        /// this class.
        /// </summary>
        public GetCustomLandingPageResult GetCustomLandingPage(GetCustomLandingPageParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetCustomLandingPageResult());
        }

        public CreateGetAccountResultResult CreateGetAccountResult(CreateGetAccountResultParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetAccountResultResult());
        }

        public SetRoleResult SetRole(SetRoleParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new SetRoleResult());
        }

        public GetRolesResult GetRoles(GetRolesParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetRolesResult());
        }

        public GetRoleNameResult GetRoleName(GetRoleNameParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetRoleNameResult());
        }

        public AssignCustomerResult AssignCustomer(AssignCustomerParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new AssignCustomerResult());
        }

        public UnassignCustomerResult UnassignCustomer(UnassignCustomerParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new UnassignCustomerResult());
        }
    }
}
