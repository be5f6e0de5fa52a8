/*
 * Three steps of the add-bill-to handler chain, with Order values 650, 700 and 800, each passing
 * the same unit of work, parameter and result on to NextHandler. AddCostCodes merges the requested
 * cost codes into the bill-to's collection. CopyCustomPropertiesToEntity copies custom properties
 * from the parameter onto the bill-to. CreateGetBillToResult asks the customer pipeline to build
 * the response data. All three read result.BillTo, so it must already be set when they run.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Customers.Services.Pipelines;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.Customers.Services.Pipelines.Results;

namespace Jalnotec.Customers.Services.Handlers.AddBillToHandler
{
    [DependencyName("AddCostCodes")]
    public sealed class AddCostCodes : HandlerBase<AddBillToParameter, AddBillToResult>
    {
        public override int Order => 650;

        public override AddBillToResult Execute(IUnitOfWork unitOfWork, AddBillToParameter parameter, AddBillToResult result)
        {
            // With no cost codes requested, this step changes nothing and the chain continues.
            if (parameter.CostCodes == null || parameter.CostCodes.Count == 0)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var billTo = result.BillTo;

            var costCodeRepository = unitOfWork.GetRepository<CustomerCostCode>();
            foreach (var costCode in parameter.CostCodes.Where(c => !c.CostCode.IsBlank()))
            {
                // A requested code matches an existing one by Id or by code text ignoring case;
                // for example, requesting abc when ABC exists updates that entry and rewrites its
                // text to abc, rather than adding a second one.
                var customerCostCode = billTo.CustomerCostCodes.FirstOrDefault(c => c.Id.Equals(costCode.Id) || c.CostCode.EqualsIgnoreCase(costCode.CostCode));
                if (customerCostCode == null)
                {
                    // A new entry is both inserted into the repository and added to the bill-to
                    // collection, so later requests in the same loop can match it.
                    customerCostCode = new CustomerCostCode() { CustomerId = billTo.Id };
                    costCodeRepository.Insert(customerCostCode);
                    billTo.CustomerCostCodes.Add(customerCostCode);
                }

                customerCostCode.CostCode = costCode.CostCode;
                // A null Description or IsActive keeps the current value, so callers can send only
                // the fields they change; CostCode itself is always overwritten.
                customerCostCode.Description = costCode.Description ?? customerCostCode.Description;
                customerCostCode.IsActive = costCode.IsActive ?? customerCostCode.IsActive;

                // Saving runs once per cost code, inside the loop.
                unitOfWork.Save();
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("CopyCustomPropertiesToEntity")]
    public sealed class CopyCustomPropertiesToEntity : HandlerBase<AddBillToParameter, AddBillToResult>
    {
        public override int Order => 700;

        public override AddBillToResult Execute(IUnitOfWork unitOfWork, AddBillToParameter parameter, AddBillToResult result)
        {
            HandlerBase.CopyCustomPropertiesToEntity(parameter, result.BillTo, null);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("CreateGetBillToResult")]
    public sealed class CreateGetBillToResult : HandlerBase<AddBillToParameter, AddBillToResult>
    {
        private readonly ICustomerPipeline customerPipeline;

        public CreateGetBillToResult(ICustomerPipeline customerPipeline)
        {
            this.customerPipeline = customerPipeline;
        }

        public override int Order => 800;

        public override AddBillToResult Execute(IUnitOfWork unitOfWork, AddBillToParameter parameter, AddBillToResult result)
        {
            CreateGetBillToResultResult getBillToResultResult = this.customerPipeline.CreateGetBillToResult(new CreateGetBillToResultParameter(result.BillTo));
            // On failure the chain stops here: the error result carries the pipeline's SubCode and
            // Message, and NextHandler is not called.
            if (getBillToResultResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<AddBillToResult>(result, getBillToResultResult.SubCode, getBillToResultResult.Message);
            }
            result.GetBillToResult = getBillToResultResult.GetBillToResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
