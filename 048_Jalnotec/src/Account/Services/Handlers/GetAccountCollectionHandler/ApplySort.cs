/*
 * Orders the user-profile query by the requested sort key. Plain profile columns are sorted with
 * Dynamic LINQ, and role names fetched through the account pipeline are sorted in memory. Any key
 * outside the recognised set, including a null Sort, falls back to ascending UserName.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Pipelines;
using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler
{
    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetAccountCollectionParameter, GetAccountCollectionResult>
    {
        private readonly Lazy<IAccountPipeline> accountPipeline;

        public ApplySort(Lazy<IAccountPipeline> accountPipeline) => this.accountPipeline = accountPipeline;

        public override int Order => 900;

        public override GetAccountCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountCollectionParameter parameter, GetAccountCollectionResult result)
        {
            // Matching is exact and case-sensitive, so "username" or "UserName ASC" takes the
            // default branch.
            switch (parameter.Sort)
            {
                case "UserName":
                case "LastName":
                case "UserName DESC":
                case "LastName DESC":
                case "FirstName":
                case "FirstName DESC":
                case "Email":
                case "Email DESC":
                {
                    // Only the listed strings reach the Dynamic LINQ OrderBy, so the text it
                    // parses is always one of these eight known expressions.
                    result.UserProfileQuery = result.UserProfileQuery.OrderBy(parameter.Sort);
                    break;
                }
                case "Role":
                {
                    // ToArray runs the query at this point and loads every matching profile. The
                    // role name is then looked up once per profile through the pipeline, and
                    // AsQueryable wraps the sorted array so later handlers work on an in-memory
                    // query.
                    result.UserProfileQuery = result.UserProfileQuery.ToArray().OrderBy(o => this.accountPipeline.Value.GetRoleName(new GetRoleNameParameter(o)).RoleName).AsQueryable();
                    break;
                }
                case "Role DESC":
                {
                    result.UserProfileQuery = result.UserProfileQuery.ToArray().OrderByDescending(o => this.accountPipeline.Value.GetRoleName(new GetRoleNameParameter(o)).RoleName).AsQueryable();
                    break;
                }
                case "VmiRole":
                {
                    // Same in-memory approach as the Role cases, keyed on VmiRoleName instead of
                    // RoleName.
                    result.UserProfileQuery = result.UserProfileQuery.ToArray().OrderBy(o => this.accountPipeline.Value.GetRoleName(new GetRoleNameParameter(o)).VmiRoleName).AsQueryable();
                    break;
                }
                case "VmiRole DESC":
                {
                    result.UserProfileQuery = result.UserProfileQuery.ToArray().OrderByDescending(o => this.accountPipeline.Value.GetRoleName(new GetRoleNameParameter(o)).VmiRoleName).AsQueryable();
                    break;
                }
                default:
                {
                    result.UserProfileQuery = result.UserProfileQuery.OrderBy(c => c.UserName);
                    break;
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
