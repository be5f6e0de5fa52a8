/*
 * Pushes vendor and product rows from the job's data into the 3Plenish service and stores the ids
 * it returns as custom properties on the local Vendor and Product records. Execute builds the
 * service client from the job's ApiToken and BaseEndpointAddress parameters and makes sure the
 * three property configurations exist. It then runs each job step in Sequence order, sending
 * Vendor steps to ProcessVendors and Product steps to ProcessProducts. Each row is handled
 * synchronously by its async worker, which logs its own errors, and the shared unit of work is
 * saved after every row and every step. Product rows need the supplier and manufacturer ids that
 * vendor processing stores on the product's vendor.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Extensions;
using Jalnotec.Integration.WebService.Helpers;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.ThreePlenish.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.ThreePlenish
{
    [DependencyName("3PlenishRefresh")]
    public class JobPostprocessor3PlenishRefresh : IJobPostprocessor, ITransientLifetime
    {
        /// <summary>
        /// These names are used both for the CustomProperty lookups on vendors and products and for
        /// the PropertyConfiguration rows created in CreateCustomProperties, so both uses must keep
        /// the same text.
        /// </summary>
        private const string ManufacturerId = "3PlenishManufacturerId";
        private const string SupplierId = "3PlenishSupplierId";
        private const string PartId = "3PlenishId";

        /// <summary>
        /// Must be assigned before Execute, because every processing method logs through it.
        /// </summary>
        public IJobLogger JobLogger { get; set; }

        /// <summary>
        /// Must be assigned before Execute, which reads its parameters and ordered job steps from
        /// it.
        /// </summary>
        public IntegrationJob IntegrationJob { get; set; }

        protected IUnitOfWork UnitOfWork { get; set; }

        protected IThreePlenishServiceFactory ThreePlenishServiceFactory { get; set; }

        /// <summary>
        /// Null until Execute creates it, so the Process methods only work when called through
        /// Execute.
        /// </summary>
        protected IThreePlenishService ThreePlenishService { get; set; }

        protected bool SaveEachRow { get; set; }

        public JobPostprocessor3PlenishRefresh(
            IUnitOfWorkFactory unitOfWorkFactory,
            IThreePlenishServiceFactory threePlenishServiceFactory)
        {
            // One unit of work is taken here and shared by every step and row of this instance, so
            // a Save call also persists changes made earlier in the run.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.ThreePlenishServiceFactory = threePlenishServiceFactory;
        }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            string apiToken = this.GetParameter(this.IntegrationJob, "ApiToken");
            string baseEndpointAddress = this.GetParameter(this.IntegrationJob, "BaseEndpointAddress");
            this.ThreePlenishService = this.ThreePlenishServiceFactory.Get3PlenishService(baseEndpointAddress, apiToken);
            // Runs before any step so the property configurations exist before SetProperty writes
            // values for them.
            this.CreateCustomProperties();
            // Ascending Sequence order lets a Vendor step placed before a Product step store the
            // supplier and manufacturer ids that the products need.
            foreach (JobDefinitionStep jobDefinitionStep in this.IntegrationJob.JobDefinition.JobDefinitionSteps.OrderBy(o => o.Sequence))
            {
                if (jobDefinitionStep.ObjectName.EqualsIgnoreCase("Vendor"))
                {
                    this.ProcessVendors(jobDefinitionStep, cancellationToken);
                    this.UnitOfWork.Save();
                }
                else
                {
                    // Any other object name aborts the whole run, and steps that already finished
                    // keep their saved changes.
                    if (!jobDefinitionStep.ObjectName.EqualsIgnoreCase("Product"))
                        throw new Exception("Object type " + jobDefinitionStep.ObjectName + " is not allowed for this postprocessor.");
                    this.ProcessProducts(jobDefinitionStep, cancellationToken);
                    this.UnitOfWork.Save();
                }
            }
        }

        public void Cancel()
        {
        }

        protected virtual void ProcessVendors(
            JobDefinitionStep jobDefinitionStep,
            CancellationToken cancellationToken)
        {
            // Only the first table of the step's queried dataset is used.
            DataTable table = PostprocessorQueryHelper.GetBraretiaDataSet(this.IntegrationJob, jobDefinitionStep, this.JobLogger, new int?(), new int?(), (DataSet) null).Tables[0];
            if (table.Rows.Count < 1)
            {
                this.JobLogger.Info("There are no vendors in dataset. Skipping product processing.");
            }
            else
            {
                // Columns are checked once before the loop, so a missing column fails the whole
                // step with a DataException instead of failing each row.
                this.CheckForRequiredColumn(table.Columns, "Name");
                this.CheckForRequiredColumn(table.Columns, "VendorNumber");
                int i = 0;
                int count = table.Rows.Count;
                this.JobLogger.Info(string.Format("Starting processing for {0} records.", count), jobDefinitionStep);
                while (i < count)
                {
                    // Checked before every row, and the exception is not caught here, so it ends
                    // Execute after the rows already saved.
                    if (this.JobLogger.ThresholdReached())
                        throw new LoggingThresholdReachedException();
                    if (cancellationToken.IsCancellationRequested)
                        cancellationToken.ThrowIfCancellationRequested();
                    DataRow row = table.Rows[i];
                    // Blocks until the row finishes. ProcessVendorAsync catches its own
                    // exceptions, so the wait mostly returns normally, but it throws
                    // OperationCanceledException if the token is cancelled while waiting.
                    this.ProcessVendorAsync(jobDefinitionStep, row, i).Wait(cancellationToken);
                    ++i;
                    // Saving per row persists the ids that UpdateVendorRecordWithProperty set, so
                    // ids created remotely are not lost if a later row stops the run.
                    this.UnitOfWork.Save();
                }
                this.JobLogger.Info(string.Format("Finished processing {0} vendors.", i));
            }
        }

        protected virtual async Task ProcessVendorAsync(
            JobDefinitionStep jobDefinitionStep,
            DataRow dataRow,
            int rowNumber)
        {
            // The name is both the local lookup key and the search key for the remote manufacturer
            // and supplier.
            string vendorName = dataRow.Field<string>("Name");
            try
            {
                // First throws when no local vendor has this name, and that becomes a logged row
                // error. This copy is read without tracking, and writes go through
                // UpdateVendorRecordWithProperty instead.
                Vendor vendor = this.UnitOfWork.GetRepository<Vendor>().GetTableAsNoTracking().First(o => o.Name == vendorName);
                CustomProperty supplierIdProperty = vendor.CustomProperties.FirstOrDefault(o => o.Name == SupplierId);
                CustomProperty manufacturerIdProperty = vendor.CustomProperties.FirstOrDefault(o => o.Name == ManufacturerId);
                string otherSupplierId = supplierIdProperty?.Value;
                string otherManufacturerId = manufacturerIdProperty == null ? null : manufacturerIdProperty.Value;
                string id;
                // With no stored manufacturer id, the service is searched by name and the match is
                // updated, or a manufacturer is created if none is found. For example, a vendor
                // with no property whose name search returns blank gets a new manufacturer, and
                // the returned id is stored.
                if (otherManufacturerId.IsBlank())
                {
                    id = await this.ThreePlenishService.GetManufacturerIdAsync(vendorName);
                    if (id.IsBlank())
                    {
                        id = await this.ThreePlenishService.CreateManufacturerAsync(dataRow);
                    }
                    else
                        await this.ThreePlenishService.UpdateManufacturerAsync(dataRow, id);
                    this.UpdateVendorRecordWithProperty(vendorName, id, ManufacturerId);
                }
                else
                {
                    // A stored id that the service does not know throws here, and the supplier
                    // half of this row is then skipped, because the catch ends the row.
                    if (!await this.ThreePlenishService.ManufacturerIdExistsAsync(otherManufacturerId))
                        throw new Exception("The 3PlenishManufacturerId: " + otherManufacturerId + " attached to this vendor doesn't exist in the 3Plenish system.");
                    await this.ThreePlenishService.UpdateManufacturerAsync(dataRow, otherManufacturerId);
                }
                // The supplier is resolved the same way, independently of the manufacturer branch,
                // and it is reached only if that branch did not throw.
                if (otherSupplierId.IsBlank())
                {
                    id = await this.ThreePlenishService.GetSupplierIdAsync(vendorName);
                    if (id.IsBlank())
                    {
                        id = await this.ThreePlenishService.CreateSupplierAsync(dataRow);
                    }
                    else
                        await this.ThreePlenishService.UpdateSupplierAsync(dataRow, id);
                    this.UpdateVendorRecordWithProperty(vendorName, id, SupplierId);
                }
                else
                {
                    if (!await this.ThreePlenishService.SupplierIdExistsAsync(otherSupplierId))
                        throw new Exception("The 3PlenishSupplierId: " + otherSupplierId + " attached to this vendor doesn't exist in the 3Plenish system.");
                    await this.ThreePlenishService.UpdateSupplierAsync(dataRow, otherSupplierId);
                }
            }
            catch (Exception ex)
            {
                // The error names the zero-based row index i and goes through AppendRowInError.
                // The row is not rethrown, so the loop goes on to the next row.
                string fullErrorMessage = ExceptionMessageHelper.GetFullErrorMessage(ex);
                string message = this.AppendRowInError(dataRow, string.Format("Row {0} threw exception: {1}", rowNumber, fullErrorMessage));
                this.JobLogger.Error(message, jobDefinitionStep);
            }
        }

        protected virtual void ProcessProducts(
            JobDefinitionStep jobDefinitionStep,
            CancellationToken cancellationToken)
        {
            DataTable table = PostprocessorQueryHelper.GetBraretiaDataSet(this.IntegrationJob, jobDefinitionStep, this.JobLogger, new int?(), new int?(), (DataSet) null).Tables[0];
            if (table.Rows.Count < 1)
            {
                this.JobLogger.Info("There are no products in dataset.  Skipping product processing.");
            }
            else
            {
                // All four columns must exist before any product row is sent.
                this.CheckForRequiredColumn(table.Columns, "ErpNumber");
                this.CheckForRequiredColumn(table.Columns, "ModelNumber");
                this.CheckForRequiredColumn(table.Columns, "ShortDescription");
                this.CheckForRequiredColumn(table.Columns, "BasicListPrice");
                int i = 0;
                int count = table.Rows.Count;
                this.JobLogger.Info(string.Format("Starting processing for {0} records.", count), jobDefinitionStep);
                while (i < count)
                {
                    if (this.JobLogger.ThresholdReached())
                        throw new LoggingThresholdReachedException();
                    if (cancellationToken.IsCancellationRequested)
                        cancellationToken.ThrowIfCancellationRequested();
                    DataRow dataRow = table.Rows[i];
                    // Like vendors, products are saved per row, so new part ids are persisted
                    // at once and a cancel or threshold exception does not lose them.
                    this.ProcessProductAsync(jobDefinitionStep, dataRow, i).Wait(cancellationToken);
                    ++i;
                    this.UnitOfWork.Save();
                    // At each multiple of 2500 processed rows, progress is logged at Info, and at
                    // the other multiples of 100 at Debug. For example, 2500 logs Info, 2600 logs
                    // Debug, and 2650 logs nothing.
                    if (i % 2500 == 0)
                        this.JobLogger.Info(string.Format("Processed {0} products.", i));
                    else if (i % 100 == 0)
                        this.JobLogger.Debug(string.Format("Processed {0} products.", i));
                }
                this.JobLogger.Info(string.Format("Finished processing {0} products.", i));
            }
        }

        protected virtual async Task ProcessProductAsync(
            JobDefinitionStep jobDefinitionStep,
            DataRow dataRow,
            int rowNumber)
        {
            string erpNumber = dataRow.Field<string>("ErpNumber");
            try
            {
                // If no product is returned for the ERP number, the property lookups below throw
                // and the row is logged as an error.
                Product productByErpNumber = this.UnitOfWork.GetRepository<Product>().GetByNaturalKey((object) erpNumber);
                string supplierId = this.GetSupplierId(productByErpNumber);
                string manufacturerId = this.GetManufacturerId(productByErpNumber);
                CustomProperty customProperty = productByErpNumber.CustomProperties.FirstOrDefault(o => o.Name == PartId);
                string partId = customProperty == null ? null : customProperty.Value;
                // Both vendor ids must be present before any remote call. A blank value from
                // either lookup, including the empty string GetManufacturerId can return, fails
                // the row.
                if (manufacturerId.IsBlank() || supplierId.IsBlank())
                    throw new Exception("The 3PlenishSupplierId: " + supplierId + " and 3PlenishManufacturerId: " + manufacturerId + " must be specified as a Vendor properties.");
                // Both ids are checked with the service on every product row, which costs two
                // extra remote calls per row.
                if (!await this.ThreePlenishService.SupplierIdExistsAsync(supplierId))
                    throw new Exception("The 3PlenishSupplierId: " + supplierId + " attached to this product doesn't exist in the 3Plenish system.");
                if (!await this.ThreePlenishService.ManufacturerIdExistsAsync(manufacturerId))
                    throw new Exception("The 3PlenishManufacturerId: " + manufacturerId + " attached to this product doesn't exist in the 3Plenish system.");
                // With no stored id, the remote system is searched by ERP number first so an
                // existing part is adopted instead of duplicated.
                if (partId.IsBlank())
                {
                    string id = await this.ThreePlenishService.GetPartIdAsync(erpNumber);
                    if (id.IsBlank())
                    {
                        id = await this.ThreePlenishService.CreatePartAsync(dataRow, supplierId, manufacturerId);
                    }
                    else
                        await this.ThreePlenishService.UpdatePartAsync(dataRow, id, supplierId, manufacturerId);
                    // The id is set on the tracked product, and the Save call after each row in
                    // ProcessProducts persists it.
                    this.UpdateProductRecordWithProperty(erpNumber, id, PartId);
                }
                else
                {
                    // A stored part id must still exist remotely. Otherwise the row fails and is
                    // not recreated, so a stale id has to be cleared by hand.
                    if (!await this.ThreePlenishService.PartIdExistsAsync(partId))
                        throw new Exception("The 3PlenishPartId: " + partId + " attached to this product doesn't exist in the 3Plenish system.");
                    await this.ThreePlenishService.UpdatePartAsync(dataRow, partId, supplierId, manufacturerId);
                }
            }
            catch (Exception ex)
            {
                string fullErrorMessage = ExceptionMessageHelper.GetFullErrorMessage(ex);
                string message = this.AppendRowInError(dataRow, string.Format("Row {0} threw exception: {1}", rowNumber, fullErrorMessage));
                this.JobLogger.Error(message, jobDefinitionStep);
            }
        }

        protected virtual string GetManufacturerId(Product product)
        {
            // With no vendor on the product, the block below is skipped and null is returned,
            // which the caller rejects as blank.
            Vendor vendor = product.Vendor;
            string manufacturerId = vendor?.CustomProperties.FirstOrDefault(o => o.Name == ManufacturerId)?.Value;
            if (manufacturerId == null && vendor != null)
            {
                // When the product's vendor lacks the property, this falls back to the stored
                // copy of that same vendor, so the part is never linked to another vendor's
                // manufacturer.
                Vendor storedVendor = this.UnitOfWork.GetRepository<Vendor>().GetTableAsNoTracking().FirstOrDefault(o => o.Name == vendor.Name && o.CustomProperties.Any(p => p.Name == ManufacturerId));
                // The empty string and null both count as blank to the caller, so either result
                // fails the product row.
                if (storedVendor == null)
                    return string.Empty;
                CustomProperty customProperty = storedVendor.CustomProperties.FirstOrDefault(o => o.Name == ManufacturerId);
                manufacturerId = customProperty == null ? null : customProperty.Value;
            }
            return manufacturerId;
        }

        protected virtual string GetSupplierId(Product product)
        {
            string supplierId = product.Vendor?.CustomProperties.FirstOrDefault(o => o.Name == SupplierId)?.Value;
            // Same fallback as GetManufacturerId, limited to the product's own vendor, but First
            // throws when that vendor has no SupplierId; the row's catch turns that into a logged
            // row error.
            if (supplierId == null && product.Vendor != null)
                supplierId = this.UnitOfWork.GetRepository<Vendor>().GetTableAsNoTracking().First(o => o.Name == product.Vendor.Name && o.CustomProperties.Any(p => p.Name == SupplierId)).CustomProperties.FirstOrDefault(o => o.Name == SupplierId)?.Value;
            return supplierId;
        }

        protected virtual void UpdateVendorRecordWithProperty(
            string vendorName,
            string id,
            string propertyName)
        {
            // GetTable is used here, not the no-tracking copy, so SetProperty changes an entity
            // that the unit of work saves. First throws if no vendor has this name.
            this.UnitOfWork.GetRepository<Vendor>().GetTable().First(o => o.Name == vendorName).SetProperty(propertyName, id);
        }

        protected virtual void UpdateProductRecordWithProperty(
            string erpNumber,
            string id,
            string propertyName)
        {
            // Re-reads the product by natural key so the property is set on the instance the unit
            // of work saves.
            this.UnitOfWork.GetRepository<Product>().GetByNaturalKey((object) erpNumber).SetProperty(propertyName, id);
        }

        protected virtual void CheckForRequiredColumn(DataColumnCollection columns, string columnName)
        {
            // Called once per required column before a table's rows are processed.
            if (columns.Contains(columnName))
                return;
            throw new DataException("Missing expected column: " + columnName + " in dataset.  Please fix the Select Clause in the product job definition step.");
        }

        protected virtual void CreateCustomProperties()
        {
            // AsEnumerable loads the configurations into memory so EqualsIgnoreCase runs as
            // ordinary C#. First throws if there is no product or vendor configuration, which
            // stops Execute before any step.
            EntityConfiguration productConfiguration = this.UnitOfWork.GetRepository<EntityConfiguration>().GetTableAsNoTracking().AsEnumerable().First(o => o.Name.EqualsIgnoreCase("product"));
            EntityConfiguration vendorConfiguration = this.UnitOfWork.GetRepository<EntityConfiguration>().GetTableAsNoTracking().AsEnumerable().First(o => o.Name.EqualsIgnoreCase("vendor"));
            PropertyConfiguration partProperty = this.CreatePropertyConfiguration(PartId, "3Plenish Id", productConfiguration.Id);
            PropertyConfiguration supplierProperty = this.CreatePropertyConfiguration(SupplierId, "3Plenish Supplier Id", vendorConfiguration.Id);
            PropertyConfiguration manufacturerProperty = this.CreatePropertyConfiguration(ManufacturerId, "3Plenish Manufacturer Id", vendorConfiguration.Id);
            // Each insert is skipped when that name and entity pair already exists, so repeated
            // runs do not add duplicates.
            this.CreateCustomProperty(partProperty);
            this.CreateCustomProperty(supplierProperty);
            this.CreateCustomProperty(manufacturerProperty);
            // Saved at once so the configurations exist before any row writes values for them.
            this.UnitOfWork.Save();
        }

        protected virtual void CreateCustomProperty(PropertyConfiguration customProperty)
        {
            IRepository<PropertyConfiguration> repository = this.UnitOfWork.GetRepository<PropertyConfiguration>();
            // The check reads only stored data without tracking. The three names passed in one run
            // differ, so the inserts in a single call cannot match each other.
            if (repository.GetTableAsNoTracking().FirstOrDefault(o => o.Name == customProperty.Name && o.EntityConfigurationId == customProperty.EntityConfigurationId) != null)
                return;
            repository.Insert(customProperty);
        }

        protected virtual PropertyConfiguration CreatePropertyConfiguration(
            string name,
            string label,
            Guid entityConfigurationId)
        {
            // Describes a string custom property that is shown and editable, not required, and not
            // translatable, and whose PropertyType is the assembly-qualified name of
            // System.String.
            return new PropertyConfiguration()
            {
                Name = name,
                Label = label,
                PropertyType = "System.String, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                ControlType = "Jalnotec.Admin.ControlTypes.TextFieldControl",
                EntityConfigurationId = entityConfigurationId,
                IsCustomProperty = true,
                IsRequired = new bool?(false),
                CanEdit = new bool?(true),
                CanView = new bool?(true),
                IsTranslatable = new bool?(false)
            };
        }
    }
}
