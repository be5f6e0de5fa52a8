/*
 * Metadata queries about entities and their properties, addressed by entity and property names as
 * strings: visibility per user, natural keys, labels, types, collections and relationships, and
 * mapping labels back to names.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces
{
    public interface IEntityDefinitionHelper : IDependency
    {
        /// <summary>
        /// Visibility here and update access further down are checked per user name.
        /// </summary>
        bool IsHidden(string entityName, string username);

        IEnumerable<string> HiddenProperties(string entityName, string username);

        bool IsPropertyComplexObject(string entityName, string propertyName);

        bool IsCustomProperty(string entityName, string propertyName);

        IEnumerable<string> GetNaturalKeysOfProperty(string entityName, string propertyName);

        /// <summary>
        /// Like GetNaturalKeysOfProperty this returns name strings, while
        /// GetNaturalKeyPropertiesOfProperty below returns PropertyDefinitionDto entries.
        /// </summary>
        IEnumerable<string> GetNaturalKeysOfPropertyAndReplaceGuidWithObject(string entityName, string propertyName);

        IEnumerable<PropertyDefinitionDto> GetNaturalKeyPropertiesOfProperty(string entityName, string propertyName);

        string GetPropertyWithParentEntityLabel(string entityName, string propertyName, string propertyNaturalKey);

        string GetPropertyLabel(string entityName, string propertyName);

        string GetPropertyWithEntityLabel(string entityName, string propertyName);

        IEnumerable<string> GetComplexObjects(string entityName);

        IEnumerable<string> GetNaturalKeys(string entityName);

        IEnumerable<PropertyDefinitionDto> GetNaturalKeyProperties(string entityName);

        IEnumerable<string> GetNaturalKeyLabels(string entityName);

        IEnumerable<string> GetNaturalKeyLabelsFromColumnList(string entityName, IEnumerable<string> columns);

        string GetEntityLabel(string entityName);

        string GetEntityPluralizedLabel(string entityName);

        /// <summary>
        /// Takes a pluralized name, where GetEntityPluralizedLabel takes the entity name.
        /// </summary>
        string GetEntityPluralizedLabelFromPluralizedName(string pluralizedEntityName);

        /// <summary>
        /// The property type is offered both as a name string and, below, as a Type.
        /// </summary>
        string GetPropertyTypeName(string entityName, string propertyName);

        Type GetPropertyType(string entityName, string propertyName);

        Type GetEntityType(string entityName);

        string GetPropertyNameFromLabel(string entityName, string labelName);

        /// <summary>
        /// Works on a whole dictionary of spreadsheet values, whereas GetPropertyNameFromLabel
        /// converts one label.
        /// </summary>
        Dictionary<string, string> SetPropertyNamesFromLabels(
            string entityName,
            Dictionary<string, string> spreadsheetValues);

        bool HasAccessToUpdateProperty(string entityName, string propertyName, string userName);

        string GetEntityNameFromLabel(string labelName);

        bool IsCollection(string entityName, string propertyName);

        /// <summary>
        /// Property existence can be tested by name here or by label below.
        /// </summary>
        bool EntityHasProperty(string entityName, string propertyName);

        bool EntityHasPropertyLabel(string entityName, string propertyLabel);

        bool IsTrueManyToManyRelationship(string entityName, string propertyName);

        string PropertyEntityPluralizedName(string entityName, string propertyName);
    }
}
