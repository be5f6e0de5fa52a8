/*
 * Merges the requested cost codes into the bill-to's CustomerCostCodes, updating a matching code
 * or inserting a new one. It saves the unit of work after each code. A null or empty list leaves
 * everything unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;

namespace Jalnotec.Customers.Services.Handlers.UpdateBillToHandler
{
    [DependencyName("UpdateCostCodes")]
    public sealed class UpdateCostCodes : HandlerBase<UpdateBillToParameter, UpdateBillToResult>
    {
        public override int Order => 800;

        public override UpdateBillToResult Execute(
          IUnitOfWork unitOfWork,
          UpdateBillToParameter parameter,
          UpdateBillToResult result)
        {
            if (parameter.CostCodes == null || parameter.CostCodes.Count == 0)
                return NextHandler.Execute(unitOfWork, parameter, result);

            var billTo = result.BillTo;
            var repository = unitOfWork.GetRepository<CustomerCostCode>();
            foreach (var costCodeModel in parameter.CostCodes.Where(c => !c.CostCode.IsBlank()))
            {
                // A match is found by Id or by code text, ignoring case. New codes join
                // CustomerCostCodes, so requesting "ABC" and then "abc" inserts once, and the
                // second request renames that code to "abc".
                var costCode = billTo.CustomerCostCodes.FirstOrDefault(c => c.Id.Equals(costCodeModel.Id) || c.CostCode.EqualsIgnoreCase(costCodeModel.CostCode));
                if (costCode == null)
                {
                    costCode = new CustomerCostCode
                    {
                        CustomerId = billTo.Id
                    };
                    repository.Insert(costCode);
                    billTo.CustomerCostCodes.Add(costCode);
                }

                // The code text is always overwritten, so an Id match can rename a code. A null
                // Description or IsActive keeps the stored value.
                costCode.CostCode = costCodeModel.CostCode;
                costCode.Description = costCodeModel.Description ?? costCode.Description;
                costCode.IsActive = costCodeModel.IsActive.HasValue ? costCodeModel.IsActive.GetValueOrDefault() : costCode.IsActive;
                unitOfWork.Save();
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
