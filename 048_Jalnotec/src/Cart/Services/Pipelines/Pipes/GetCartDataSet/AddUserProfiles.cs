/*
 * Adds up to four user profiles linked to the cart, the approver, initiator, quoter and placer, to
 * the cart data set, each as a one-row table built from the profile's runtime type. Each profile
 * is checked for null on its own, so a missing one drops only its table while the others still go
 * in. Each table then gets a role name, since a DataSet rejects two tables with the same name.
 */
using System.Collections;
using System.Data;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.GetCartDataSet
{
    [DependencyName(nameof(AddUserProfiles))]
    public sealed class AddUserProfiles : IPipe<GetCartDataSetParameter, GetCartDataSetResult>
    {
        /// <summary>
        /// Order 1100 places this pipe right after AddWebsite (1000) and before AddSalesperson
        /// (1200).
        /// </summary>
        public int Order => 1100;

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            var approvedByUserProfile = parameter.Cart.ApproverUserProfile;
            if (approvedByUserProfile != null)
            {
                var dataTable = ObjectHelper.GetDataTableFromList(
                    new ArrayList { approvedByUserProfile },
                    approvedByUserProfile.GetType());
                // Readers of the set find this table as ApprovedByUserProfile rather than by the
                // profile's type; the same pattern repeats below for the initiator, quoter and
                // placer.
                dataTable.TableName = "ApprovedByUserProfile";
                result.DataSet.Tables.Add(dataTable);
            }

            var initiatedbyUserProfile = parameter.Cart.InitiatedByUserProfile;
            if (initiatedbyUserProfile != null)
            {
                var dataTable = ObjectHelper.GetDataTableFromList(
                    new ArrayList() { initiatedbyUserProfile },
                    initiatedbyUserProfile.GetType());
                dataTable.TableName = "InitiatedByUserProfile";
                result.DataSet.Tables.Add(dataTable);
            }

            var quotedByUserProfile = parameter.Cart.QuotedByUserProfile;
            if (quotedByUserProfile != null)
            {
                var dataTable = ObjectHelper.GetDataTableFromList(
                    new ArrayList { quotedByUserProfile },
                    quotedByUserProfile.GetType());
                dataTable.TableName = "QuotedByUserProfile";
                result.DataSet.Tables.Add(dataTable);
            }

            var placedByUserProfile = parameter.Cart.PlacedByUserProfile;
            if (placedByUserProfile != null)
            {
                var dataTable = ObjectHelper.GetDataTableFromList(
                    new ArrayList { placedByUserProfile },
                    placedByUserProfile.GetType());
                dataTable.TableName = "PlacedByUserProfile";
                result.DataSet.Tables.Add(dataTable);
            }

            return result;
        }
    }
}
