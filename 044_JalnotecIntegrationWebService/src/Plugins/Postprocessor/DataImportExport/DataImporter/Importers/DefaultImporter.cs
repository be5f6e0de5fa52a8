/*
 * Imports one spreadsheet row at a time into entity repositories, driven by the row values and
 * column headers that the spreadsheet service supplies. ImportEntity turns the row's column labels
 * into property names, resolves columns that point at related records into Id values, and finds
 * the stored record by Id or natural key. It then updates, inserts, deletes or ignores the record,
 * depending on whether the record exists and on the row's Unassign column. AssignEntityToParent
 * and UnassignEntityToParent add a child to, or remove it from, a parent's collection for dotted
 * names such as "Customer.Something". All work goes through one unit of work, which is cleared
 * after a failed save. Most failures become row errors instead of exceptions, and IntegrationJob,
 * SpreadsheetService and JobLogger must be assigned before any row is processed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Validation;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Interfaces;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Helpers;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter.Importers
{
    /// <summary>
    /// Row importer for any entity type. Its virtual methods are the extension points:
    /// ProcessEntitySpecificProperties, ProcessValidateRecord and ProcessPostInsertEntity are empty
    /// here, and key lookup, property mapping and saving can all be overridden.
    /// </summary>
    [DependencyName("Default")]
    public class DefaultImporter : IDataImporter
    {
        /// <summary>
        /// Job parameter values keyed by lower-cased parameter name. The field stays null until
        /// IntegrationJob is assigned, so GetJobDefinitionParameter and every check that reads a
        /// parameter fail before that.
        /// </summary>
        private Dictionary<string, string> integrationJobParameters;

        public readonly IDataContentHelper DataContentHelper;
        public readonly IEntityDefinitionHelper EntityDefinitionHelper;
        /// <summary>
        /// Taken once in the constructor and shared by every repository and save in this importer.
        /// Changes made while handling one row stay pending until the next Save or Clear.
        /// </summary>
        public readonly IUnitOfWork UnitOfWork;
        /// <summary>
        /// Besides being set from outside, SaveRecord and ValidateAndUnassignRecord replace this
        /// field with a fresh copy read through the repository after clearing the unit of work.
        /// That copy goes through the property setter, so the parameter dictionary is rebuilt as
        /// well.
        /// </summary>
        private IntegrationJob integrationJob;
        /// <summary>
        /// Entity type names, matched without regard to case, for which the unassign branch of
        /// ImportEntity deletes nothing. The row still reports Unassigned.
        /// </summary>
        private readonly HashSet<string> excludedEntityTypes;
        /// <summary>
        /// First segments of a dotted entity name that allow an unassign. ImportEntity also
        /// requires a second segment, so a name with Product first and a property second can
        /// qualify, while "Product" on its own never does.
        /// </summary>
        private readonly HashSet<string> unassignEntities;

        public DefaultImporter(
            IUnitOfWorkFactory unitOfWorkFactory,
            IEntityDefinitionHelper entityDefinitionHelper,
            IEntityValidator entityValidator,
            IDataContentHelper dataContentHelper)
        {
            this.DataContentHelper = dataContentHelper;
            this.EntityDefinitionHelper = entityDefinitionHelper;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.EntityValidator = entityValidator;

            // The set is compared against the resolved child type name, not against the text of
            // the entity name.
            this.excludedEntityTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                nameof(AttributeValue),
                nameof(Badge),
                nameof(Category),
                nameof(Customer),
                nameof(Product),
                nameof(RestrictionGroup),
                nameof(UserProfile),
                nameof(Website)
            };
            this.unassignEntities = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                nameof(Customer),
                nameof(Product),
                nameof(RestrictionGroup)
            };
        }

        /// <summary>
        /// Settable, so the validator given to the constructor can be swapped before rows are
        /// validated.
        /// </summary>
        public IEntityValidator EntityValidator { get; set; }

        public IntegrationJob IntegrationJob
        {
            get
            {
                return this.integrationJob;
            }
            set
            {
                this.integrationJob = value;
                // The parameters are read from each job assigned: outside a request one importer
                // serves every job its thread runs. Keys are lower-cased so GetJobDefinitionParameter
                // can look them up without regard to case.
                this.integrationJobParameters = IntegrationJob.IntegrationJobParameters.ToDictionary(
                 o => o.JobDefinitionParameter.Name.ToLowerInvariant(), o => o.Value);
            }
        }

        /// <summary>
        /// Used by GetPrimaryKeyColumns when keys are missing and by SaveRecord on a failed save,
        /// so it must be set before importing.
        /// </summary>
        public IJobLogger JobLogger { get; set; }

        /// <summary>
        /// Supplies the raw row values and headers, and receives every row error this class
        /// reports.
        /// </summary>
        public ISpreadsheetService SpreadsheetService { get; set; }

        /// <summary>
        /// Result by case. A record that exists with no true Unassign value is updated and gives
        /// Modified, or Error when any update step refuses. A record that exists with Unassign true
        /// and a qualifying dotted name is deleted and gives Unassigned. An Unassign request with
        /// no record, or with an unqualified name, gives Ignored. A missing record with no Unassign
        /// value is inserted and gives Inserted, or Error. Any exception becomes a row error and an
        /// Error result.
        /// </summary>
        public ImportEntityResult ImportEntity(string entityName, int rowNumber, bool validateOnly)
        {
            try
            {
                // Keys here are property names, not column labels, and related-record columns have
                // already been replaced by Id entries. A related record that cannot be found
                // throws DataException, which the catch below handles.
                var properties = this.GetSpreadsheetProperties(entityName, rowNumber);
                if (!properties.Any())
                {
                    this.SpreadsheetService.AddErrorToRow(rowNumber, "No properties found for entity.");
                    return new ImportEntityResult
                    {
                        ResultType = ImportEntityResultType.Error
                    };
                }

                // Throws DataException when the sheet has no Id column and lacks some natural-key
                // column.
                var keyFields = this.GetPrimaryKeyColumns(entityName);

                if (!keyFields.Any())
                {
                    this.SpreadsheetService.AddErrorToRow(rowNumber, "No key fields found for entity.");
                    return new ImportEntityResult
                    {
                        ResultType = ImportEntityResultType.Error
                    };
                }

                // A malformed Id is rejected here with a plain message before GetStoredEntity
                // builds a Guid from it. A blank Id passes and leads to a natural-key lookup.
                var id = properties.FirstOrDefault(o => o.Key.EqualsIgnoreCase(StandardProperty.Id)).Value?.Trim();

                if (id != null && !id.IsBlank() && !id.IsGuid())
                {
                    this.SpreadsheetService.AddErrorToRow(rowNumber, "Not a valid guid in the id field.");
                    return new ImportEntityResult
                    {
                        ResultType = ImportEntityResultType.Error
                    };
                }

                // A dotted name is split into trimmed segments: the parent entity first, then the
                // collection property on it.
                var entityNames = entityName.Split('.').Select(o => o.Trim()).ToList();

                // When the Id value is blank, this call removes Id from keyFields (the same list
                // object) and from properties, then looks the record up by natural key.
                var storedEntity = this.GetStoredEntity(entityName, keyFields, properties);

                // Read from the raw row values by column name. bool.TryParse accepts only "true"
                // in any letter case, so values such as "yes" or "1" count as not unassigning.
                this.SpreadsheetService.GetPropertyValues(rowNumber).TryGetValue(StandardEntityCollection.Unassign, out var unassignStr);
                var shouldUnassign = bool.TryParse(unassignStr?.ToString(), out var result) && result;

                Type entityType = null;
                IRepository repository = null;

                var entityExists = storedEntity != null;
                // Example: with "Customer.Something", the first segment is in unassignEntities and
                // there are two segments, so the flag is true. With plain "Customer" it is false.
                var unassignEntity = this.unassignEntities.Contains(entityNames[0]) && entityNames.Count > 1;

                // When UpdateRecord returns false, control falls through to the Error result at
                // the end of the try block, and UpdateRecord has already written the reason to the
                // row.
                if (entityExists && !shouldUnassign)
                {
                    if (this.UpdateRecord(rowNumber, properties, storedEntity))
                    {
                        return new ImportEntityResult
                        {
                            Entity = storedEntity,
                            ResultType = ImportEntityResultType.Modified
                        };
                    }
                }
                else if (entityExists && shouldUnassign && unassignEntity)
                {
                    // For a dotted name this is the type of the collection property named by the
                    // second segment, so the delete targets the child record.
                    entityType = this.GetEntityType(entityNames);
                    repository = this.UnitOfWork.GetRepository(entityType);
                    // If the child type is excluded, for example a property whose type is
                    // RestrictionGroup, nothing is deleted. The result is Unassigned whatever
                    // TryUnassignRecord returns; a refused delete shows up only as the row error
                    // it added.
                    if (!this.excludedEntityTypes.Contains(entityType.Name))
                    {
                        this.TryUnassignRecord(rowNumber, properties, storedEntity, repository);
                    }
                    return new ImportEntityResult
                    {
                        Entity = storedEntity,
                        ResultType = ImportEntityResultType.Unassigned
                    };
                }
                else if ((!entityExists && shouldUnassign) || (entityExists && shouldUnassign && !unassignEntity))
                {
                    // No record is touched. Entity is null when no stored record was found.
                    return new ImportEntityResult
                    {
                        Entity = storedEntity,
                        ResultType = ImportEntityResultType.Ignored
                    };
                }
                else if (!entityExists && !shouldUnassign)
                {
                    // A new entity is created through the repository of the resolved type, and
                    // InsertRecord fills, validates, inserts and saves it.
                    entityType = this.GetEntityType(entityNames);
                    repository = this.UnitOfWork.GetRepository(entityType);
                    storedEntity = repository.CreateAsBusinessObject();
                    if (this.InsertRecord(rowNumber, properties, storedEntity, validateOnly))
                    {
                        // The hook runs only after the insert has been saved successfully.
                        this.ProcessPostInsertEntity(storedEntity, validateOnly);
                        return new ImportEntityResult
                        {
                            Entity = storedEntity,
                            ResultType = ImportEntityResultType.Inserted
                        };
                    }
                }
                // Reached when UpdateRecord or InsertRecord refused. Each has already recorded the
                // reason on the row.
                return new ImportEntityResult
                {
                    ResultType = ImportEntityResultType.Error
                };
            }
            catch (Exception exception)
            {
                // GetExceptionMessage flattens the inner-exception chain into a single row error.
                this.SpreadsheetService.AddErrorToRow(rowNumber, GetExceptionMessage(exception));
                return new ImportEntityResult
                {
                    ResultType = ImportEntityResultType.Error
                };
            }
        }

        /// <summary>
        /// For a name of two or more segments, returns the type of the property named by the second
        /// segment on the first entity. Otherwise returns the type named by the only segment.
        /// </summary>
        private Type GetEntityType(List<string> entityNames)
        {
            if (entityNames.Count > 1)
            {
                return this.EntityDefinitionHelper.GetPropertyType(entityNames[0], entityNames[1]);
            }
            return this.EntityDefinitionHelper.GetEntityType(entityNames[0]);
        }

        /// <summary>
        /// Resolves the type the same way as GetEntityType and returns that type's repository from
        /// the shared unit of work.
        /// </summary>
        private IRepository GetRepository(List<string> entityNames)
        {
            var entityType = entityNames.Count > 1
                     ? this.EntityDefinitionHelper.GetPropertyType(entityNames[0], entityNames[1])
                     : this.EntityDefinitionHelper.GetEntityType(entityNames[0]);
            return this.UnitOfWork.GetRepository(entityType);
        }

        /// <summary>
        /// The name must have at least two segments, because the second one names the parent's
        /// collection property. The parent is found only from columns prefixed with the parent's
        /// label, and by natural key, since Id is removed from its key list. The child is added to
        /// that collection and saved.
        /// </summary>
        public ImportEntityResult AssignEntityToParent(string entityName, int rowNumber, IBusinessObject childEntity)
        {
            var entityNames = entityName.Split('.').Select(o => o.Trim()).ToList();

            // GetParentSpreadsheetProperties catches its own exceptions, records them on the row
            // and returns an empty dictionary. That also produces the error below.
            var parentProperties = this.GetParentSpreadsheetProperties(entityNames[0], rowNumber);
            if (!parentProperties.Any())
            {
                this.SpreadsheetService.AddErrorToRow(rowNumber, "No properties found for parent entity.");
                return new ImportEntityResult
                {
                    ResultType = ImportEntityResultType.Error
                };
            }

            var parentKeyFields = this.GetParentPrimaryKeyColumns(entityNames[0]);

            if (!parentKeyFields.Any())
            {
                this.SpreadsheetService.AddErrorToRow(rowNumber, "No key fields found for parent entity.");
                return new ImportEntityResult
                {
                    ResultType = ImportEntityResultType.Error
                };
            }

            // Only DataException is turned into a row error here. Any other exception reaches the
            // caller.
            try
            {
                var parentEntity = this.GetStoredEntity(entityNames[0], parentKeyFields, parentProperties);
                if (parentEntity == null)
                {
                    this.SpreadsheetService.AddErrorToRow(rowNumber, "Failed to find " + entityNames[0] + " parent entity using next parentKeyFields: " + string.Join(", ", parentKeyFields));
                    return new ImportEntityResult
                    {
                        ResultType = ImportEntityResultType.Error
                    };
                }

                // Adds the child only when the collection does not already contain it, then saves.
                // A failed save is recorded on the row by SaveRecord.
                this.AddOrUpdateEntityRelationship(rowNumber, entityNames[1], parentEntity, childEntity);
                return new ImportEntityResult
                {
                    Entity = parentEntity,
                    ResultType = ImportEntityResultType.Modified
                };
            }
            catch (DataException exception)
            {
                this.SpreadsheetService.AddErrorToRow(rowNumber, GetExceptionMessage(exception));
                return new ImportEntityResult
                {
                    ResultType = ImportEntityResultType.Error
                };
            }
        }

        /// <summary>
        /// Mirror of AssignEntityToParent. The parent is located the same way, and the child is
        /// removed from its collection if present, then saved.
        /// </summary>
        public ImportEntityResult UnassignEntityToParent(string entityName, int rowNumber, IBusinessObject childEntity)
        {
            var entityNames = entityName.Split('.').Select(o => o.Trim()).ToList();

            var parentProperties = this.GetParentSpreadsheetProperties(entityNames[0], rowNumber);
            if (!parentProperties.Any())
            {
                this.SpreadsheetService.AddErrorToRow(rowNumber, "No properties found for parent entity.");
                return new ImportEntityResult
                {
                    ResultType = ImportEntityResultType.Error
                };
            }

            var parentKeyFields = this.GetParentPrimaryKeyColumns(entityNames[0]);

            if (!parentKeyFields.Any())
            {
                this.SpreadsheetService.AddErrorToRow(rowNumber, "No key fields found for parent entity.");
                return new ImportEntityResult
                {
                    ResultType = ImportEntityResultType.Error
                };
            }

            try
            {
                var parentEntity = this.GetStoredEntity(entityNames[0], parentKeyFields, parentProperties);
                if (parentEntity == null)
                {
                    this.SpreadsheetService.AddErrorToRow(rowNumber, "Failed to find " + entityNames[0] + " parent entity using next parentKeyFields: " + string.Join(", ", parentKeyFields));
                    return new ImportEntityResult
                    {
                        ResultType = ImportEntityResultType.Error
                    };
                }

                // Removes the child only when the collection contains it, then saves through
                // SaveRecord.
                this.DeleteEntityRelationship(rowNumber, entityNames[1], parentEntity, childEntity);
                return new ImportEntityResult
                {
                    Entity = parentEntity,
                    ResultType = ImportEntityResultType.Modified
                };
            }
            catch (DataException exception)
            {
                this.SpreadsheetService.AddErrorToRow(rowNumber, GetExceptionMessage(exception));
                return new ImportEntityResult()
                {
                    ResultType = ImportEntityResultType.Error
                };
            }
        }

        /// <summary>
        /// Column headers that need no validation, returned as a new list on each call so overrides
        /// can extend it.
        /// </summary>
        public virtual IEnumerable<string> GetColumnsToSkipValidation()
        {
            return new List<string>
            {
                "[",
                "Errors",
                StandardProperty.Id,
                "Modified By",
                "Modified On",
                "Created By",
                "Created On"
            };
        }

        /// <summary>
        /// Returns key property names for the lookup: "Id" first when the sheet has an Id column
        /// (matched without regard to case), followed by all of the entity's natural keys.
        /// Natural-key presence is checked against column labels, and DataException is thrown when
        /// there is no Id column and any natural-key label is missing. The wish list cases add
        /// extra headers so those keys count as present.
        /// </summary>
        protected virtual IEnumerable<string> GetPrimaryKeyColumns(string entityName)
        {
            var columns = this.SpreadsheetService.GetColumns().ToArray();

            var entityNames = entityName.Split('.').Select(o => o.Trim()).ToList();

            var entityTypeName = entityNames.Count > 1
                ? this.EntityDefinitionHelper.GetPropertyTypeName(entityNames[0], entityNames[1])
                : entityNames[0];

            var primaryKeys = new List<string>();

            if (columns.Contains(StandardProperty.Id, StringComparer.OrdinalIgnoreCase))
            {
                primaryKeys.Add(StandardProperty.Id);
            }

            // Adds the UserProfileId label and the Customer ERP number and sequence labels to the
            // headers considered, so these keys pass the presence check even when the sheet lacks
            // them. Union drops duplicates.
            if (entityName.EqualsIgnoreCase("wishList") || entityName.EqualsIgnoreCase(StandardEntity.WishListCustomer))
            {
                var customerEntityLabel = this.EntityDefinitionHelper.GetEntityLabel(StandardEntity.Customer);
                columns = columns
                    .Union(new[]
                    {
                        $"{this.EntityDefinitionHelper.GetPropertyLabel(StandardEntity.WishList, nameof(WishList.UserProfileId))}",
                        $"{customerEntityLabel}.{this.EntityDefinitionHelper.GetPropertyLabel(StandardEntity.Customer, nameof(Customer.ErpNumber))}",
                        $"{customerEntityLabel}.{this.EntityDefinitionHelper.GetPropertyLabel(StandardEntity.Customer, nameof(Customer.ErpSequence))}"
                    })
                    .ToArray();
            }

            // Adds the parent wish list's UserProfileId and CustomerId labels.
            // GetSpreadsheetProperties adds matching null values for the WishListProducts case.
            if (entityName.EqualsIgnoreCase("wishList.WishListProducts") || entityName.EqualsIgnoreCase(StandardEntity.WishListCustomer))
            {
                var wishListEntityLabel = this.EntityDefinitionHelper.GetEntityLabel(StandardEntity.WishList);
                columns =
                    columns.Union(new[]
                    {
                        wishListEntityLabel + "." + this.EntityDefinitionHelper.GetPropertyLabel(StandardEntity.WishList, nameof(WishList.UserProfileId)),
                        wishListEntityLabel + "." + this.EntityDefinitionHelper.GetPropertyLabel(StandardEntity.WishList, nameof(WishList.CustomerId))
                    }).ToArray();
            }

            // Natural keys as labels, used only for the presence check below.
            var naturalKeys = this.EntityDefinitionHelper.GetNaturalKeyLabelsFromColumnList(entityTypeName, columns);

            // Not great hardcoded work around here, because SearchSynonym and GlobalSynonym have a key with a blank Language
            if (entityTypeName.EqualsIgnoreCase(StandardEntity.SearchSynonym)
                || entityTypeName.EqualsIgnoreCase(StandardEntity.GlobalSynonym)
                || entityTypeName.EqualsIgnoreCase(StandardEntity.SearchStopword))
            {
                // Single throws InvalidOperationException unless "Language" occurs exactly once.
                // Removing it affects only the presence check, because the keys returned are read
                // again from GetNaturalKeys below.
                var naturalKeysList = naturalKeys.ToList();
                var languageProperty = naturalKeysList.Single(o => o == "Language");
                naturalKeysList.Remove(languageProperty);

                naturalKeys = naturalKeysList;
            }

            // Example: for natural key labels ["Name"], headers "Name" and "Description" pass.
            // Headers "Description" alone, with no Id column, throw.
            if (!primaryKeys.Contains(StandardProperty.Id) && !naturalKeys.All(o => columns.Contains(o, StringComparer.OrdinalIgnoreCase)))
            {
                var message = "Spreadsheet does not contain the correct keys for " + entityTypeName + ". The keys expected were " + string.Join(", ", naturalKeys.ToArray());
                this.JobLogger.Error(message);
                throw new DataException(message);
            }
            // Natural keys as property names, which is what GetStoredEntity and GetKeyValues look
            // up.
            var entityNaturalKeys = this.EntityDefinitionHelper.GetNaturalKeys(entityTypeName);
            primaryKeys.AddRange(entityNaturalKeys);

            return primaryKeys;
        }

        /// <summary>
        /// The child is added through reflection, and SaveRecord then detects the collection change
        /// and saves it.
        /// </summary>
        protected virtual void AddOrUpdateEntityRelationship(int rowNumber, string propertyName, IBusinessObject parentEntity, IBusinessObject childEntity)
        {
            this.AddChildObject(parentEntity.GetType(), propertyName, parentEntity, childEntity);
            this.SaveRecord(rowNumber);
        }

        protected virtual void DeleteEntityRelationship(int rowNumber, string propertyName, IBusinessObject parentEntity, IBusinessObject childEntity)
        {
            this.RemoveChildObject(parentEntity.GetType(), propertyName, parentEntity, childEntity);
            this.SaveRecord(rowNumber);
        }

        /// <summary>
        /// Runs validation with isAdded true, so every column is applied, blank ones included. The
        /// entity is inserted only when validation passes, and the result is whether the save
        /// succeeded.
        /// </summary>
        protected virtual bool InsertRecord(int rowNumber, Dictionary<string, string> properties, IBusinessObject storedEntity, bool validateOnly)
        {
            if (!this.ValidateAndUpdateRecord(properties, rowNumber, storedEntity, true))
            {
                return false;
            }

            var repository = UnitOfWork.GetRepository(storedEntity.GetType());
            repository.InsertAsBusinessObject(storedEntity);
            return this.SaveRecord(rowNumber);
        }

        /// <summary>
        /// Short-circuits in order, and each step writes its own row error. The entity is changed
        /// only after the update-allowed and staleness checks pass, and it is saved only when it
        /// validates.
        /// </summary>
        protected virtual bool UpdateRecord(int rowNumber, Dictionary<string, string> properties, IBusinessObject storedEntity)
        {
            return this.CanRecordBeUpdated(rowNumber)
                   && this.IsImportedRecordNewer(properties, rowNumber, storedEntity)
                   && this.ValidateAndUpdateRecord(properties, rowNumber, storedEntity)
                   && this.SaveRecord(rowNumber);
        }

        /// <summary>
        /// Same guards as UpdateRecord. The delete runs only when updates are allowed and the row
        /// is not older than the stored record.
        /// </summary>
        protected virtual bool TryUnassignRecord(int rowNumber, Dictionary<string, string> properties, IBusinessObject storedEntity, IRepository repository)
        {
            return this.CanRecordBeUpdated(rowNumber)
                   && this.IsImportedRecordNewer(properties, rowNumber, storedEntity)
                   && this.ValidateAndUnassignRecord(properties, rowNumber, storedEntity, repository);
        }

        /// <summary>
        /// Calls DetectChanges first so changes made through reflection and collection Add or
        /// Remove are seen by Save. On failure it appends every entity validation error as
        /// "Property: message" and reports the text to both the row and the log. It then clears the
        /// unit of work so the failed changes are not retried with the next row, and returns false.
        /// </summary>
        protected virtual bool SaveRecord(int rowNumber)
        {
            try
            {
                this.UnitOfWork.DataProvider.DetectChanges();
                this.UnitOfWork.Save();
                return true;
            }
            catch (Exception exception)
            {
                var exceptionMessage = GetExceptionMessage(exception);
                if (exception is DbEntityValidationException validationException)
                {
                    foreach (var error in validationException.EntityValidationErrors.SelectMany(o => o.ValidationErrors))
                    {
                        exceptionMessage += " " + error.PropertyName + ": " + error.ErrorMessage;
                    }
                }

                this.SpreadsheetService.AddErrorToRow(rowNumber, exceptionMessage);
                this.JobLogger.Error(exceptionMessage);
                this.UnitOfWork.Clear(true);
                // The job is read again after Clear, and going through the property setter
                // rebuilds the parameter dictionary.
                this.IntegrationJob = this.UnitOfWork.GetRepository<IntegrationJob>().Get(this.IntegrationJob.Id);
                return false;
            }
        }

        /// <summary>
        /// Starts from the raw row values. For wish list products it adds the parent key columns
        /// with null values when they are absent, then removes columns that belong to the parent
        /// and maps the remaining labels to property names.
        /// </summary>
        protected virtual Dictionary<string, string> GetSpreadsheetProperties(string entityName, int rowNumber)
        {
            var spreadsheetProperties = this.SpreadsheetService.GetPropertyValues(rowNumber);

            if (entityName.EqualsIgnoreCase("wishList.WishListProducts"))
            {
                var wishListEntityLabel = EntityDefinitionHelper.GetEntityLabel(StandardEntity.WishList);
                var wishListUserProfileIdLabel = wishListEntityLabel + "." + EntityDefinitionHelper.GetPropertyLabel(StandardEntity.WishList, nameof(WishList.UserProfileId));
                var wishListCustomerIdLabel = wishListEntityLabel + "." + EntityDefinitionHelper.GetPropertyLabel(StandardEntity.WishList, nameof(WishList.CustomerId));

                if (!spreadsheetProperties.ContainsKey(wishListUserProfileIdLabel))
                {
                    spreadsheetProperties.Add(wishListUserProfileIdLabel, null);
                }

                if (!spreadsheetProperties.ContainsKey(wishListCustomerIdLabel))
                {
                    spreadsheetProperties.Add(wishListCustomerIdLabel, null);
                }
            }

            this.RemoveParentSpreadsheetProperties(entityName, spreadsheetProperties);
            return this.GetProperties(entityName, spreadsheetProperties);
        }

        /// <summary>
        /// Applies only to dotted names. It drops columns whose first segment equals the parent
        /// entity's label, unless the child type also has a property with that label. For example,
        /// with parent label "Customer", a column "Customer.X" is removed when the child type has
        /// no property labelled "Customer".
        /// </summary>
        protected virtual void RemoveParentSpreadsheetProperties(string entityName, Dictionary<string, string> spreadsheetValues)
        {
            var entityNames = entityName.Split('.').Select(o => o.Trim()).ToList();
            if (entityNames.Count == 1)
            {
                return;
            }

            var entityTypeName = entityNames.Count > 1 ? this.EntityDefinitionHelper.GetPropertyTypeName(entityNames[0], entityNames[1]) : entityNames[0];

            // Iterates over a copy, so entries can be removed from the dictionary during the loop.
            foreach (var keyValuePair in spreadsheetValues.ToList())
            {
                var currentPropertyName = keyValuePair.Key.Split('.').Select(o => o.Trim()).ToList()[0];
                var parentEntityLabel = this.EntityDefinitionHelper.GetEntityLabel(entityNames[0]);

                if (!this.EntityDefinitionHelper.EntityHasPropertyLabel(entityTypeName, currentPropertyName) && parentEntityLabel.EqualsIgnoreCase(currentPropertyName))
                {
                    spreadsheetValues.Remove(keyValuePair.Key);
                }
            }
        }

        /// <summary>
        /// A non-blank Id wins. It is turned into a Guid, and a record that does not exist throws
        /// DataException instead of returning null. Otherwise the lookup uses natural-key values
        /// taken from the row. ImportEntity treats a null result as a record that does not exist
        /// yet.
        /// </summary>
        protected virtual IBusinessObject GetStoredEntity(string entityName, IEnumerable<string> keyFields, Dictionary<string, string> spreadsheetValues)
        {
            var entityNames = entityName.Split('.').Select(o => o.Trim()).ToList();

            var entityTypeName = entityNames.Count > 1
                   ? this.EntityDefinitionHelper.GetPropertyTypeName(entityNames[0], entityNames[1])
                   : entityNames[0];

            var entityType = this.UnitOfWork.DataProvider.GetTypeForClassName(entityTypeName);
            var repository = this.UnitOfWork.GetRepository(entityType);

            // When the caller passed a list, this is that same list, so removing Id below also
            // changes the caller's key list.
            var naturalKeys = keyFields as IList<string> ?? keyFields.ToList();

            if (naturalKeys.Contains(StandardProperty.Id, StringComparer.OrdinalIgnoreCase))
            {
                var id = spreadsheetValues.FirstOrDefault(o => o.Key.EqualsIgnoreCase(StandardProperty.Id)).Value?.Trim();

                if (!id.IsBlank())
                {
                    var guidId = new Guid(spreadsheetValues.FirstOrDefault(o => o.Key.EqualsIgnoreCase(StandardProperty.Id)).Value.Trim());
                    var entity = repository.GetAsBusinessObject(guidId);
                    if (entity == null)
                    {
                        throw new DataException($"Unable to find {entityTypeName} with id {guidId}");
                    }
                    return entity;
                }
                else
                {
                    // A blank Id column is dropped so the natural-key lookup does not treat Id as
                    // one of its keys.
                    naturalKeys.Remove(StandardProperty.Id);
                    spreadsheetValues.Remove(StandardProperty.Id);
                }
            }

            // Values come in natural-key order, and a key with no matching column adds nothing, so
            // the array can then be shorter than the key list.
            var keyValues = this.GetKeyValues(entityTypeName, naturalKeys, spreadsheetValues);
            return repository.GetByNaturalKeyAsBusinessObject(keyValues);
        }

        protected virtual bool ValidateAndUnassignRecord(Dictionary<string, string> properties, int rowNumber, IBusinessObject storedEntity, IRepository repository, bool isAdded = false)
        {
            // Deletes the record and saves at once, outside SaveRecord, so a failure here is not
            // turned into a row note by that method; it reaches the caller's handler instead.
            // The failed delete is discarded first so it is not retried with the next row's save.
            try
            {
                repository.DeleteAsBusinessObject(storedEntity);
                this.UnitOfWork.Save();
            }
            catch
            {
                this.UnitOfWork.Clear(true);
                this.IntegrationJob = this.UnitOfWork.GetRepository<IntegrationJob>().Get(this.IntegrationJob.Id);
                throw;
            }
            return true;
        }

        /// <summary>
        /// Marks every CustomProperty whose ParentId equals the key for deletion. Nothing is saved
        /// here; the deletions take effect at the next Save of the shared unit of work.
        /// </summary>
        protected void DeleteCustomProperties(Guid key)
        {
            var customPropertyRepository = this.UnitOfWork.GetRepository<CustomProperty>();
            foreach (var customProperty in customPropertyRepository.GetTable().Where(cp => cp.ParentId == key))
            {
                customPropertyRepository.Delete(customProperty);
            }
        }

        /// <summary>
        /// Fills the entity from the row, validates it and stamps it. Content, entity-specific and
        /// collection processing run first; collection processing removes its entries from
        /// properties. Each remaining column is then set as a custom property or through
        /// FieldMapHelper, and the entity's non-collection properties are validated. Any failure
        /// adds a row error and returns false. CreatedBy is filled only when blank, while
        /// ModifiedBy is always set to the job's CreatedBy.
        /// </summary>
        protected virtual bool ValidateAndUpdateRecord(Dictionary<string, string> properties, int rowNumber, IBusinessObject storedEntity, bool isAdded = false)
        {
            // A type deriving directly from EntityBase uses its own name. A type one level further
            // down uses its base class name, so definitions and validation are found under the
            // entity's name.
            var entityName = storedEntity.GetType().BaseType == typeof(EntityBase) ? storedEntity.GetType().Name : storedEntity.GetType().BaseType?.Name;

            var entityType = this.UnitOfWork.DataProvider.GetTypeForClassName(entityName);
            // The value counts as on only when it equals BooleanValues.True, ignoring case.
            var ignoreBlankFields = this.GetJobDefinitionParameter(JobDefinitionParameter.Names.IgnoreBlankFields)
                  .EqualsIgnoreCase(JobDefinitionParameter.BooleanValues.True);

            try
            {
                this.DataContentHelper.ProcessContent(properties, storedEntity, this.UnitOfWork, ignoreBlankFields);
                this.ProcessEntitySpecificProperties(properties, storedEntity);
                this.ProcessGenericCollections(entityName, properties, storedEntity);
            }
            catch (Exception exception)
            {
                this.SpreadsheetService.AddErrorToRow(rowNumber, GetExceptionMessage(exception));
                return false;
            }

            foreach (var propertyModel in properties)
            {
                // Only the first letter is upper-cased to form the property name, for example
                // "erpNumber" becomes "ErpNumber".
                var propertyName = char.ToUpper(propertyModel.Key[0]) + propertyModel.Key.Substring(1);

                // "Unassign" is a user column that tells us if this list entry should be deleted
                if (propertyName.EqualsIgnoreCase(StandardEntityCollection.Unassign))
                {
                    continue;
                }

                var propertyType = this.EntityDefinitionHelper.GetPropertyType(entityName, propertyModel.Key);
                // When the offset is missing or not a whole number, TryParse leaves it at 0.
                _ = int.TryParse(this.GetJobDefinitionParameter(JobDefinitionParameter.Names.LocalTimeOffset), out var localTimeOffset);

                // A column is skipped only for an update where the value is blank and
                // IgnoreBlankFields is on, so the stored value is kept. Inserts, non-blank values
                // and blanks with the flag off are all applied.
                if (isAdded || propertyModel.Value.IsBlank() && !ignoreBlankFields || !propertyModel.Value.IsBlank())
                {
                    // Dates are parsed with invariant culture, turned into UTC, and then moved
                    // back by LocalTimeOffset hours. Example: a time of 10:00 UTC with offset 2
                    // becomes 08:00. A date that cannot be parsed becomes null, and is then
                    // written as an empty string.
                    var value = propertyType == typeof(DateTimeOffset)
                                ? DateTimeOffset.TryParse(propertyModel.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                                    ? date.UtcDateTime.AddHours(-localTimeOffset).ToString(CultureInfo.InvariantCulture)
                                    : null
                                : propertyModel.Value;

                    if (this.EntityDefinitionHelper.IsCustomProperty(entityName, propertyModel.Key))
                    {
                        // Custom boolean fields accept only the words that IsTrueValue or
                        // IsFalseValue recognise, and store them as "true" or "false".
                        if (propertyType.UnderlyingSystemType == typeof(bool))
                        {
                            if (!this.IsTrueValue(value) && !this.IsFalseValue(value))
                            {
                                this.SpreadsheetService.AddErrorToRow(rowNumber, "Cannot determine boolean value for field '" + this.EntityDefinitionHelper.GetPropertyLabel(entityName, propertyModel.Key) + "'");
                                return false;
                            }
                            storedEntity.SetProperty(propertyName, this.IsTrueValue(value) ? "true" : "false");
                        }
                        else
                        {
                            storedEntity.SetProperty(propertyName, value ?? string.Empty);
                        }
                    }
                    else
                    {
                        try
                        {
                            // Any exception while converting or setting the value becomes a row
                            // error naming the column's label.
                            FieldMapHelper.SetPropertyValue(entityType, storedEntity, propertyName, value ?? string.Empty, null);
                        }
                        catch
                        {
                            this.SpreadsheetService.AddErrorToRow(rowNumber, "Cannot set value for field '" + this.EntityDefinitionHelper.GetPropertyLabel(entityName, propertyModel.Key) + "'");
                            return false;
                        }
                    }
                }
            }

            var values = new Dictionary<string, object>();

            // Snapshot of every public property that is not a collection, passed to the validator
            // by name.
            foreach (var property in storedEntity.GetType().GetProperties().Where(o => !this.EntityDefinitionHelper.IsCollection(entityName, o.Name)))
            {
                values.Add(property.Name, property.GetValue(storedEntity, null));
            }

            var results = this.EntityValidator.Validate(entityType, values, isAdded);
            // The hook gets the same dictionary that is checked next, so an override can add or
            // remove validation errors.
            this.ProcessValidateRecord(results, storedEntity, isAdded);

            if (results.Any())
            {
                // All validation messages are joined with commas into one row error.
                this.SpreadsheetService.AddErrorToRow(rowNumber, string.Join(",", results.Select(o => o.Value).ToArray()));
                return false;
            }

            if (storedEntity.CreatedBy.IsBlank())
            {
                storedEntity.CreatedBy = this.IntegrationJob.CreatedBy;
            }

            storedEntity.ModifiedBy = this.IntegrationJob.CreatedBy;

            return true;
        }

        /// <summary>
        /// Override point. The results dictionary can be changed before it is checked for errors.
        /// </summary>
        protected virtual void ProcessValidateRecord(Dictionary<string, string> validationResults, IBusinessObject storedEntity, bool isAdded)
        {
        }

        /// <summary>
        /// Handles entries keyed "&lt;PropertyNameCollection&gt;.&lt;Property&gt;.&lt;index&gt;",
        /// which GetComplexEntities creates with a record Id as value. Each non-blank value is
        /// parsed as a Guid, that record is loaded and added to the named collection. Every such
        /// entry, blank ones included, is removed from properties, so the property loop in
        /// ValidateAndUpdateRecord never treats them as plain fields.
        /// </summary>
        protected virtual void ProcessGenericCollections(string entityName, Dictionary<string, string> properties,
            IBusinessObject storedEntity)
        {
            var collections = properties.Where(o => o.Key.StartsWith(StandardEntityCollection.PropertyNameCollection + "."))
                .GroupBy(o => this.GetObjectNameFromCollection(o.Key))
                .ToDictionary(o => o.Key, o => o.ToList());

            var storedEntityType = storedEntity.GetType();
            foreach (var collection in collections)
            {
                var collectionName = collection.Key;
                var collectionType = EntityDefinitionHelper.GetPropertyType(entityName, collectionName);
                var collectionRepo = UnitOfWork.GetRepository(collectionType);

                foreach (var collectionItem in collection.Value)
                {
                    if (collectionItem.Value.IsNotBlank())
                    {
                        var guidCollectionItemValue = new Guid(collectionItem.Value);
                        var collectionEntityItem = collectionRepo.GetAsBusinessObject(guidCollectionItemValue);
                        this.AddChildObject(storedEntityType, collectionName, storedEntity, collectionEntityItem);
                    }

                    properties.Remove(collectionItem.Key);
                }
            }
        }

        /// <summary>
        /// Finds the collection property by name, ignoring case, and calls its own Contains and Add
        /// through reflection, adding the child only when it is not already present. On Product and
        /// its subclasses, "RestrictionGroups" is redirected to "RestrictionGroupAdditions".
        /// </summary>
        protected virtual void AddChildObject(Type parentType, string propertyName, object destination, object childObject)
        {
            if (parentType.BaseType == typeof(Product) || parentType == typeof(Product))
            {
                if (propertyName.EqualsIgnoreCase("RestrictionGroups"))
                {
                    propertyName = "RestrictionGroupAdditions";
                }
            }
            var sourceProperty =
               parentType.GetProperty(
                  propertyName,
                  BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);

            var sourceValue = sourceProperty.GetValue(destination);
            var addMethod = sourceProperty.PropertyType.GetMethod("Add");
            var contains = (bool)sourceProperty.PropertyType.GetMethod("Contains").Invoke(sourceValue, new object[] { childObject });
            if (!contains)
            {
                addMethod.Invoke(sourceValue, new[] { childObject });
            }

        }
        /// <summary>
        /// Mirror of AddChildObject. The variable addMethod holds the collection's Remove method,
        /// which is invoked only when Contains reports the child.
        /// </summary>
        protected virtual void RemoveChildObject(Type parentType, string propertyName, object destination, object childObject)
        {
            if (parentType.BaseType == typeof(Product) || parentType == typeof(Product))
            {
                if (propertyName.EqualsIgnoreCase("RestrictionGroups"))
                {
                    propertyName = "RestrictionGroupAdditions";
                }
            }
            var sourceProperty =
               parentType.GetProperty(
                  propertyName,
                  BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);

            var sourceValue = sourceProperty.GetValue(destination);
            var addMethod = sourceProperty.PropertyType.GetMethod("Remove");
            var contains = (bool)sourceProperty.PropertyType.GetMethod("Contains").Invoke(sourceValue, new object[] { childObject });
            if (contains)
            {
                addMethod.Invoke(sourceValue, new[] { childObject });
            }

        }

        /// <summary>
        /// Returns the second dotted segment, for example "X.Categories.0" gives "Categories". The
        /// key must contain at least one dot.
        /// </summary>
        protected virtual string GetObjectNameFromCollection(string collectionName)
        {
            return collectionName.Split('.')[1];
        }

        /// <summary>
        /// Compares the trimmed text without regard to case. A null value becomes empty and is
        /// neither true nor false.
        /// </summary>
        protected virtual bool IsTrueValue(object value)
        {
            var trimmedValue = (value ?? string.Empty).ToString().Trim();
            return trimmedValue.EqualsIgnoreCase("t")
                   || trimmedValue.EqualsIgnoreCase(JobDefinitionParameter.BooleanValues.True)
                   || trimmedValue.EqualsIgnoreCase("yes")
                   || trimmedValue.EqualsIgnoreCase("y")
                   || trimmedValue.EqualsIgnoreCase("on")
                   || trimmedValue.EqualsIgnoreCase("1");
        }

        /// <summary>
        /// Counterpart of IsTrueValue. A value that matches neither list makes
        /// ValidateAndUpdateRecord report that it cannot determine the boolean.
        /// </summary>
        protected virtual bool IsFalseValue(object value)
        {
            var trimmedValue = (value ?? string.Empty).ToString().Trim();
            return trimmedValue.EqualsIgnoreCase("f")
                    || trimmedValue.EqualsIgnoreCase(JobDefinitionParameter.BooleanValues.False)
                    || trimmedValue.EqualsIgnoreCase("no")
                    || trimmedValue.EqualsIgnoreCase("n")
                    || trimmedValue.EqualsIgnoreCase("off")
                    || trimmedValue.EqualsIgnoreCase("0");
        }

        /// <summary>
        /// The pairs to remove are passed in as an array snapshot, so removing them from the
        /// dictionary is safe during the loop.
        /// </summary>
        protected virtual void RemovePropertiesFromCollection(KeyValuePair<string, string>[] propertiesToRemove,
            Dictionary<string, string> collection)
        {
            for (var index = 0; index < propertiesToRemove.Count(); index++)
            {
                var propertyToRemove = propertiesToRemove[index];
                collection.Remove(propertyToRemove.Key);
            }
        }

        protected virtual void ProcessEntitySpecificProperties(
            Dictionary<string, string> properties,
            IBusinessObject storedEntity)
        {
        }

        /// <summary>
        /// Lets other code in the assembly run the protected post-insert hook on an entity.
        /// </summary>
        internal void RunProcessPostInsertEntity(IBusinessObject storedEntity, bool validateOnly = false)
        {
            this.ProcessPostInsertEntity(storedEntity, validateOnly);
        }

        protected virtual void ProcessPostInsertEntity(IBusinessObject storedEntity, bool validateOnly = false)
        {
        }

        /// <summary>
        /// Only a value equal to "False", ignoring case, blocks updates. Other spellings such as
        /// "no" or "0" leave updates allowed.
        /// </summary>
        protected virtual bool CanRecordBeUpdated(int rowNumber)
        {
            if (GetJobDefinitionParameter(JobDefinitionParameter.Names.UpdateExistingRecords).EqualsIgnoreCase("False"))
            {
                this.SpreadsheetService.AddErrorToRow(rowNumber, "Record already exists, skipped.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs only when the properties contain the exact key "modifiedOn". The sheet time is
        /// parsed with the current culture and read as local to LocalTimeOffset hours. The row is
        /// rejected when that time is earlier than the stored ModifiedOn, unless
        /// OverwriteNewerRecords is on.
        /// </summary>
        protected virtual bool IsImportedRecordNewer(IReadOnlyDictionary<string, string> properties, int rowNumber, IBusinessObject storedEntity)
        {
            if (properties.ContainsKey("modifiedOn"))
            {
                if (!DateTime.TryParse(properties.FirstOrDefault(o => o.Key.EqualsIgnoreCase("modifiedOn")).Value, out var modifiedOn))
                {
                    var errorMessage = "Incorrect date time for field 'Modified On'.";
                    this.SpreadsheetService.AddErrorToRow(rowNumber, errorMessage);
                    return false;
                }

                modifiedOn = DateTime.SpecifyKind(modifiedOn, DateTimeKind.Unspecified);
                // The offset becomes hours through TimeSpan.Parse of "H:00": "2" gives two hours,
                // and a blank value gives zero. Text that cannot be parsed throws FormatException,
                // which ImportEntity reports on the row.
                var dateTimeOffset = new DateTimeOffset(modifiedOn, TimeSpan.Parse(string.Concat(this.GetJobDefinitionParameter(JobDefinitionParameter.Names.LocalTimeOffset).IsBlank() ? "0" : this.GetJobDefinitionParameter(JobDefinitionParameter.Names.LocalTimeOffset), ":00")));
                var allowRecordOverwrite = this.GetJobDefinitionParameter(JobDefinitionParameter.Names.OverwriteNewerRecords)
                   .EqualsIgnoreCase(JobDefinitionParameter.BooleanValues.True);

                // The stored time is cut to whole seconds first. Example: stored 10:00:00.700 and
                // sheet 10:00:00 give equal values, which is not earlier, so the row passes.
                if (dateTimeOffset < storedEntity.ModifiedOn.AddTicks(-storedEntity.ModifiedOn.Ticks % TimeSpan.TicksPerSecond) && !allowRecordOverwrite)
                {
                    _ = int.TryParse(this.GetJobDefinitionParameter(JobDefinitionParameter.Names.LocalTimeOffset).IsBlank() ? "0" : this.GetJobDefinitionParameter(JobDefinitionParameter.Names.LocalTimeOffset), out var localTimeOffset);
                    // The message shows the stored time in UTC shifted forward by the offset
                    // hours, in invariant format.
                    var errorMessage = string.Concat("Modified after export on ", storedEntity.ModifiedOn.UtcDateTime.AddHours(localTimeOffset).ToString(CultureInfo.InvariantCulture), " by ", storedEntity.ModifiedBy, ".");
                    this.SpreadsheetService.AddErrorToRow(rowNumber, errorMessage);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the property-name dictionary in order: the content property, the category
        /// property, related-record Ids from GetComplexEntities, then the remaining simple columns.
        /// The dictionary passed in is changed: "Category." columns are removed here and all dotted
        /// columns by GetComplexEntities. An entry added earlier is never overwritten by a later
        /// column with the same name.
        /// </summary>
        protected virtual Dictionary<string, string> GetProperties(string entityName, Dictionary<string, string> spreadsheetProperties)
        {
            var properties = new Dictionary<string, string>();

            var contentProperty = this.DataContentHelper.GetContentProperties(spreadsheetProperties, UnitOfWork);

            if (contentProperty.Key != null)
            {
                properties.Add(contentProperty.Key, contentProperty.Value);
            }

            var categoryProperty = CategoryImporterHelper.GetCategoryProperty(this.UnitOfWork, entityName, spreadsheetProperties);

            if (categoryProperty.Key != null)
            {
                properties.Add(categoryProperty.Key, categoryProperty.Value);
            }

            // The prefix is matched ignoring case, and a snapshot is taken before removing.
            var categoryProperties = spreadsheetProperties.Where(o => o.Key.StartsWith(StandardEntity.Category + ".", StringComparison.OrdinalIgnoreCase)).ToArray();

            this.RemovePropertiesFromCollection(categoryProperties, spreadsheetProperties);

            foreach (var property in this.GetComplexEntities(entityName, spreadsheetProperties))
            {
                properties.Add(property.Key, property.Value);
            }

            foreach (var spreadsheetProperty in spreadsheetProperties)
            {
                var entityNames = entityName.Split('.').Select(o => o.Trim()).ToList();
                var entityTypeName = entityNames.Count > 1 ? this.EntityDefinitionHelper.GetPropertyTypeName(entityNames[0], entityNames[1]) : entityNames[0];
                var currentPropertyLabel = spreadsheetProperty.Key.Split('.')[0].Trim();
                var currentPropertyName = this.EntityDefinitionHelper.GetPropertyNameFromLabel(entityTypeName, currentPropertyLabel);

                // Complex-object columns are skipped because GetComplexEntities has already turned
                // them into Id entries.
                if (!this.EntityDefinitionHelper.IsPropertyComplexObject(entityTypeName, currentPropertyName) && !properties.ContainsKey(currentPropertyName))
                {
                    properties.Add(currentPropertyName, spreadsheetProperty.Value);
                }
            }

            return properties;
        }

        /// <summary>
        /// Builds the lookup values in natural-key order, matching column names without regard to
        /// case and converting each value with SetKeyValue.
        /// </summary>
        protected virtual object[] GetKeyValues(string entityName, IEnumerable<string> naturalKeys, Dictionary<string, string> spreadsheetValues)
        {
            var keyValues = new List<object>();

            foreach (var key in naturalKeys)
            {
                var propertyType = this.EntityDefinitionHelper.GetPropertyType(entityName, key);
                var value = spreadsheetValues.FirstOrDefault(o => o.Key.EqualsIgnoreCase(key)).Value;

                if (value != null)
                {
                    this.SetKeyValue(keyValues, propertyType, value);
                }
            }

            return keyValues.ToArray();
        }

        /// <summary>
        /// Lookup ignores case because both sides are lower-cased. A missing parameter returns
        /// null.
        /// </summary>
        protected virtual string GetJobDefinitionParameter(string parameterName)
        {
            if (!this.integrationJobParameters.TryGetValue(parameterName.ToLowerInvariant(), out var parameterValue))
            {
                return null;
            }

            return parameterValue;
        }

        /// <summary>
        /// Phase one groups columns by related property: State uses the Country column,
        /// "Label.SubLabel" columns collect fields of one related record, and a plain column is
        /// read as a comma list of colon-separated natural-key values. Phase two looks each record
        /// up by natural key and returns its Id under "&lt;Property&gt;Id", or under the collection
        /// key. A missing record throws DataException. Every dotted column is then removed from the
        /// input.
        /// </summary>
        protected virtual Dictionary<string, string> GetComplexEntities(string entityName, Dictionary<string, string> spreadsheetProperties)
        {
            var entityNames = entityName.Split('.').Select(o => o.Trim()).ToList();
            var entityTypeName = entityNames.Count > 1 ? this.EntityDefinitionHelper.GetPropertyTypeName(entityNames[0], entityNames[1]) : entityNames[0];

            var complexEntities = new Dictionary<string, Dictionary<string, string>>();

            foreach (var propertyModel in spreadsheetProperties)
            {
                var spreadsheetColumnPropertyName = propertyModel.Key.Split('.')[0].Trim();
                var currentPropertyName = this.EntityDefinitionHelper.GetPropertyNameFromLabel(entityTypeName, spreadsheetColumnPropertyName);
                var relatedEntityName = this.EntityDefinitionHelper.GetPropertyTypeName(entityTypeName, currentPropertyName);

                if (this.EntityDefinitionHelper.IsPropertyComplexObject(entityTypeName, currentPropertyName))
                {
                    // State is resolved from the row's Country column plus this column as the
                    // abbreviation.
                    if (currentPropertyName.Equals(typeof(State).Name, StringComparison.OrdinalIgnoreCase))
                    {
                        var state = this.GetRelatedEntitiesForStateProperty(entityTypeName, propertyModel, spreadsheetProperties);
                        complexEntities.Add(currentPropertyName, state);
                    }
                    else if (propertyModel.Key.Split('.').Length > 1)
                    {
                        var relatedEntityPropertyLabel = propertyModel.Key.Split('.')[1].Trim();
                        var relatedEntityPropertyName = this.EntityDefinitionHelper.GetPropertyNameFromLabel(relatedEntityName, relatedEntityPropertyLabel);
                        var relatedEntityPropertyValue = propertyModel.Value;

                        if (complexEntities.TryGetValue(currentPropertyName, out var existingComplexEntity))
                        {
                            // When the same sub-field appears twice, the first value is kept.
                            if (!existingComplexEntity.ContainsKey(relatedEntityPropertyName))
                            {
                                existingComplexEntity.Add(
                                   relatedEntityPropertyName,
                                   relatedEntityPropertyValue);
                            }
                        }
                        else
                        {
                            var complexEntity = new Dictionary<string, string>
                            {
                                { relatedEntityPropertyName, relatedEntityPropertyValue }
                            };
                            complexEntities.Add(currentPropertyName, complexEntity);
                        }
                    }
                    else
                    {
                        var keyProperties = this.EntityDefinitionHelper.GetNaturalKeys(relatedEntityName);
                        var relatedEntityPropertyValue = propertyModel.Value;

                        if (complexEntities.TryGetValue(currentPropertyName, out var existingComplexEntity))
                        {
                            // When the property name equals the related type name, phase two
                            // treats this entry as the related record's Id.
                            existingComplexEntity.Add(currentPropertyName, relatedEntityPropertyValue);
                        }
                        else
                        {
                            var valueList = new List<string>();

                            if (relatedEntityPropertyValue != null)
                            {
                                // Splits on commas, with double quotes allowed around an item so
                                // it can contain commas. For example a,"b,c" gives "a" and "b,c".
                                // Each item is trimmed.
                                valueList = Regex.Matches(relatedEntityPropertyValue, "(?<=^|,)(?:\"(?<value>.*?)\"|(?<value>[^,]*))(?=,|$)")
                                                  .Cast<Match>()
                                                  .Select(m => m.Groups["value"].Value.Trim())
                                                  .ToList();
                            }

                            var index = 0;
                            foreach (var value in valueList)
                            {
                                var complexEntity = new Dictionary<string, string>();
                                var allValues = value.Split(':').ToList();

                                // Missing trailing parts are padded with empty strings. With
                                // natural keys (A, B), the item "x" becomes A="x", B="".
                                if (allValues.Count < keyProperties.Count())
                                {
                                    while (allValues.Count < keyProperties.Count())
                                    {
                                        allValues.Add(string.Empty);
                                    }
                                }

                                var i = 0;
                                foreach (var keyProperty in keyProperties)
                                {
                                    complexEntity.Add(keyProperty, allValues[i]);
                                    i++;
                                }

                                // Collection properties get one entry per item, keyed
                                // "<PropertyNameCollection>.<Property>.<index>", for example index
                                // 0 and 1 for two items.
                                if (this.EntityDefinitionHelper.IsCollection(entityTypeName, currentPropertyName))
                                {
                                    complexEntities.Add(StandardEntityCollection.PropertyNameCollection + "." + currentPropertyName + "." + index, complexEntity);
                                }
                                else
                                {
                                    complexEntities.Add(currentPropertyName, complexEntity);
                                }

                                index++;
                            }
                        }
                    }
                }
            }

            var replacementProperties = new Dictionary<string, string>();

            foreach (var complexEntity in complexEntities)
            {
                // Collection keys carry the property name in their second segment. Other keys are
                // the property name itself.
                var complexEntityName = complexEntity.Key.Contains(StandardEntityCollection.PropertyNameCollection) ? complexEntity.Key.Split('.')[1] : complexEntity.Key;
                var relatedEntityType = this.EntityDefinitionHelper.GetPropertyType(entityTypeName, complexEntityName);
                var relatedEntityTypeName = this.EntityDefinitionHelper.GetPropertyTypeName(entityTypeName, complexEntityName);
                // Collection entries keep their indexed key, and a single reference becomes the
                // property name plus "Id".
                var replacementKey = complexEntity.Key.Contains(StandardEntityCollection.PropertyNameCollection) ? complexEntity.Key.Split('.')[0] + "." + complexEntityName + "." + complexEntity.Key.Split('.')[2] : complexEntity.Key + "Id";
                var naturalKeyProperties = this.EntityDefinitionHelper.GetNaturalKeyPropertiesOfProperty(entityTypeName, complexEntityName).ToList();
                var keyValues = new List<object>();

                var finalComplexEntity = new Dictionary<string, string>();

                foreach (var propertyModel in complexEntity.Value)
                {
                    // Property names are turned back into labels because the recursive call reads
                    // label-keyed values, just as the sheet supplies them.
                    var currentComplexEntityPropertyName = relatedEntityTypeName.EqualsIgnoreCase(propertyModel.Key) ? StandardProperty.Id : this.EntityDefinitionHelper.GetPropertyLabel(relatedEntityTypeName, propertyModel.Key);
                    finalComplexEntity.Add(currentComplexEntityPropertyName, propertyModel.Value);
                }

                // Resolves related records nested inside this one, so a natural key that is itself
                // a reference can be given by that reference's own keys.
                var nestedComplexEntities = this.GetComplexEntities(relatedEntityTypeName, finalComplexEntity);

                foreach (var naturalKeyProperty in naturalKeyProperties)
                {
                    // A key field matches by label, by property name or by label without spaces,
                    // so "Erp Number" also matches "ErpNumber".
                    var spreadsheetKey = complexEntity.Value.FirstOrDefault(o =>
                       o.Key.EqualsIgnoreCase(naturalKeyProperty.Label)
                          || o.Key.EqualsIgnoreCase(naturalKeyProperty.Name)
                          || o.Key.EqualsIgnoreCase(naturalKeyProperty.Label.Replace(" ", string.Empty))
                    ).Key;
                    if (spreadsheetKey == null)
                    {
                        // SetKeyValue turns null into null only for string and Guid keys. Date,
                        // decimal and int keys become MinValue or 0, so a missing value counts as
                        // non-null below.
                        this.SetKeyValue(keyValues, naturalKeyProperty.PropertyType, null);
                        continue;
                    }

                    var spreadsheetValue = complexEntity.Value[spreadsheetKey];
                    if (this.EntityDefinitionHelper.IsPropertyComplexObject(relatedEntityTypeName, spreadsheetKey))
                    {
                        var spreadsheetkeyName = naturalKeyProperty.Name;
                        if (nestedComplexEntities.Count > 0)
                        {
                            // When the recursion produced entries, the value is replaced by the
                            // one stored under the natural key property's name.
                            spreadsheetValue = nestedComplexEntities[spreadsheetkeyName];
                        }
                    }

                    this.SetKeyValue(keyValues, naturalKeyProperty.PropertyType, spreadsheetValue);
                }

                // No key value given means the reference is left untouched, and no replacement
                // entry is produced.
                if (keyValues.All(o => o == null))
                {
                    continue;
                }

                // When every key is an empty string, the reference is cleared by setting its Id
                // entry to empty.
                if (keyValues.All(o => o != null && o.Equals(string.Empty)))
                {
                    replacementProperties.Add(replacementKey, string.Empty);
                    continue;
                }

                var record = this.GetRecord(relatedEntityType, keyValues.ToArray());
                if (record == null)
                {
                    // The message names the replacement key and the comma-joined key values
                    // searched for.
                    throw new DataException(replacementKey + " with value " + string.Join(",", keyValues) + " was not found.");
                }

                replacementProperties.Add(replacementKey, record?.Id.ToString() ?? string.Empty);
            }

            // Every dotted column is removed, so GetProperties does not map them again as simple
            // properties.
            var propertiesToRemove = spreadsheetProperties.Where(o => o.Key.Contains(".")).ToArray();
            foreach (var propertyToRemove in propertiesToRemove)
            {
                spreadsheetProperties.Remove(propertyToRemove.Key);
            }

            return replacementProperties;
        }

        /// <summary>
        /// Requires the Country column, looked up by the label for the Country property of this
        /// entity, with a non-blank value. It returns the Country value and this column's value as
        /// Abbreviation, and throws ArgumentException otherwise.
        /// </summary>
        protected virtual Dictionary<string, string> GetRelatedEntitiesForStateProperty(string entityName, KeyValuePair<string, string> spreadsheetProperty, Dictionary<string, string> spreadsheetProperties)
        {
            var countryLabel = this.EntityDefinitionHelper.GetPropertyLabel(entityName, typeof(Country).Name);

            if (!spreadsheetProperties.ContainsKey(countryLabel))
            {
                throw new ArgumentException("Country property required to lookup State.");
            }

            var country = spreadsheetProperties.FirstOrDefault(o => o.Key.Equals(countryLabel, StringComparison.OrdinalIgnoreCase));

            if (country.Value.IsBlank())
            {
                throw new ArgumentException("Valid Country property required to lookup State.");
            }

            return new Dictionary<string, string>
            {
                { typeof(Country).Name, country.Value },
                { "Abbreviation", spreadsheetProperty.Value }
            };
        }

        /// <summary>
        /// Collects the parent's columns: "&lt;ParentLabel&gt;.X" becomes "X", and a column named
        /// exactly the parent label becomes the first natural-key label. Null values are skipped
        /// and the first occurrence wins. The result is then mapped like the row's own columns. Any
        /// exception becomes a row error and an empty result.
        /// </summary>
        protected virtual Dictionary<string, string> GetParentSpreadsheetProperties(string entityName, int rowNumber)
        {
            var spreadsheetProperties = this.SpreadsheetService.GetPropertyValues(rowNumber);
            var parentEntityProperties = new Dictionary<string, string>();

            try
            {
                var parentEntityLabel = this.EntityDefinitionHelper.GetEntityLabel(entityName);
                var parentNaturalKeys = this.EntityDefinitionHelper.GetNaturalKeyLabels(entityName).ToList();

                var parentSpreadsheetProperties = new Dictionary<string, string>();

                foreach (var parentSpreadsheetProperty in spreadsheetProperties.Where(o => o.Key.StartsWith(parentEntityLabel + ".") || o.Key.Equals(parentEntityLabel)).Where(o => o.Value != null))
                {
                    // Only the text up to the first dot is cut off, so "<ParentLabel>.A.B" becomes
                    // "A.B" and is then handled as a related-record column.
                    var currentPropertyName = parentSpreadsheetProperty.Key.Equals(parentEntityLabel) ? parentNaturalKeys[0] : parentSpreadsheetProperty.Key.Substring(parentSpreadsheetProperty.Key.IndexOf(".", StringComparison.OrdinalIgnoreCase) + 1);

                    if (!parentSpreadsheetProperties.ContainsKey($"{currentPropertyName}"))
                    {
                        parentSpreadsheetProperties.Add($"{currentPropertyName}", parentSpreadsheetProperty.Value);
                    }
                }

                parentEntityProperties = this.GetProperties(entityName, parentSpreadsheetProperties);
            }
            catch (Exception exception)
            {
                this.SpreadsheetService.AddErrorToRow(rowNumber, GetExceptionMessage(exception));
            }

            return parentEntityProperties;
        }

        /// <summary>
        /// Id is dropped because the row's Id column belongs to the child, so the parent is found
        /// by natural key only.
        /// </summary>
        protected virtual IEnumerable<string> GetParentPrimaryKeyColumns(string entityName)
        {
            return this.GetPrimaryKeyColumns(entityName).Where(o => !o.EqualsIgnoreCase(StandardProperty.Id));
        }

        /// <summary>
        /// Converts text with the current culture. DateTimeOffset keys are passed as DateTime. A
        /// null value becomes MinValue for dates and 0 for decimals and ints, and a blank Guid
        /// becomes null. Text that cannot be converted throws FormatException.
        /// </summary>
        protected virtual void SetKeyValue(List<object> keyValues, Type propertyType, string value)
        {
            if (propertyType == typeof(DateTime))
            {
                keyValues.Add(Convert.ToDateTime(value));
            }
            else if (propertyType == typeof(DateTimeOffset) || propertyType == typeof(DateTimeOffset?))
            {
                keyValues.Add(Convert.ToDateTime(value));
            }
            else if (propertyType == typeof(decimal))
            {
                keyValues.Add(Convert.ToDecimal(value));
            }
            else if (propertyType == typeof(int))
            {
                keyValues.Add(Convert.ToInt32(value));
            }
            else if (propertyType == typeof(Guid) || propertyType == typeof(Guid?))
            {
                if (value.IsBlank())
                {
                    keyValues.Add(null);
                }
                else
                {
                    keyValues.Add(Guid.Parse(value));
                }
            }
            else
            {
                keyValues.Add(value);
            }
        }

        /// <summary>
        /// Null keys are changed to empty strings in place. A null stays only when the key count
        /// equals the natural-key property count and that position's type is Guid?. Example: keys
        /// [null, "x"] with properties [Guid? P, string Name] are kept as they are.
        /// </summary>
        protected virtual IBusinessObject GetRecord(Type entityType, object[] keys)
        {
            var repository = UnitOfWork.GetRepository(entityType);

            var properties = this.EntityDefinitionHelper.GetNaturalKeyProperties(entityType.Name).ToArray();

            for (var index = 0; index < keys.Length; index++)
            {
                if (keys[index] == null && (keys.Length != properties.Length || properties[index].PropertyType != typeof(Guid?)))
                {
                    keys[index] = string.Empty;
                }
            }

            return repository.GetByNaturalKeyAsBusinessObject(keys);
        }

        /// <summary>
        /// Joins the messages of the exception chain from outer to inner. The Entity Framework
        /// wrapper text that only points to the inner exception is dropped. Example: that wrapper
        /// around an inner "X" gives "X".
        /// </summary>
        private static string GetExceptionMessage(Exception exception)
        {
            var exceptionMessage = exception.Message == "An error occurred while updating the entries. See the inner exception for details." ? string.Empty : exception.Message;
            if (exception.InnerException != null)
            {
                exceptionMessage += " " + GetExceptionMessage(exception.InnerException);
            }
            return exceptionMessage.Trim();
        }
    }
}
