/*
 * Builds string lists that describe the integration layer's types by reflection. One method
 * encodes each of a fixed set of enums as a string of the form TypeName|Member!position,… and
 * returns them sorted. The other lists the names of data-contract model types in the executing
 * assembly. Both methods are stateless.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Jalnotec.Integration
{
    public static class IntegrationHelper
    {
        #region Public Methods

        public static List<string> GetAllIntegrationEnumList()
        {
            var enumList = new List<string>();

            // Each name carries no assembly qualifier, so it is resolved in the calling assembly
            // or the core library.
            var integrationJobLogTypeList = Type.GetType("Jalnotec.Integration.Enums.IntegrationJobLogType");
            AddEnumDetails(enumList, integrationJobLogTypeList);

            var integrationParameterValueTypeList = Type.GetType("Jalnotec.Integration.Enums.IntegrationParameterValueType");
            AddEnumDetails(enumList, integrationParameterValueTypeList);

            var integrationFieldTypeList = Type.GetType("Jalnotec.Integration.Enums.IntegrationFieldType");
            AddEnumDetails(enumList, integrationFieldTypeList);

            var jobDefinitionTypeList = Type.GetType("Jalnotec.Integration.Enums.JobDefinitionType");
            AddEnumDetails(enumList, jobDefinitionTypeList);

            var integrationJobNotifyConditionList = Type.GetType("Jalnotec.Integration.Enums.IntegrationJobNotifyCondition");
            AddEnumDetails(enumList, integrationJobNotifyConditionList);

            var integrationRecurringTypeList = Type.GetType("Jalnotec.Integration.Enums.IntegrationRecurringType");
            AddEnumDetails(enumList, integrationRecurringTypeList);

            var integrationJobStatusList = Type.GetType("Jalnotec.Integration.Enums.IntegrationJobStatus");
            AddEnumDetails(enumList, integrationJobStatusList);

            var integrationConnectionTypeList = Type.GetType("Jalnotec.Integration.Enums.IntegrationConnectionType");
            AddEnumDetails(enumList, integrationConnectionTypeList);

            var deleteActionList = Type.GetType("Jalnotec.Integration.Enums.DeleteAction");
            AddEnumDetails(enumList, deleteActionList);

            var linkedJobConditionsList = Type.GetType("Jalnotec.Integration.Enums.IntegrationJobLinkedJobCondition");
            AddEnumDetails(enumList, linkedJobConditionsList);
            
            var lookupErrorHandlingTypeList = Type.GetType("Jalnotec.Integration.Enums.LookupErrorHandlingType");
            AddEnumDetails(enumList, lookupErrorHandlingTypeList);
            
            // Every entry starts with its enum's type name, so sorting orders entries by type
            // name, not by the call order above.
            return enumList.OrderBy(x => x).ToList();
        }

        public static List<string> GetObjectNames()
        {
            // A type is included when it has DataContractAttribute, counting inherited attributes,
            // and its name does not start with ModelBase.
            var retValue = Assembly.GetExecutingAssembly().GetTypes().Where(t => t.GetCustomAttributes(true).OfType<System.Runtime.Serialization.DataContractAttribute>().Any() && !t.Name.StartsWith("ModelBase")).OrderBy(t => t.Name)
                .Select(modelType => modelType.Name).ToList();
            // DataSet is inserted after sorting, so it always comes first.
            retValue.Insert(0, "DataSet");
            return retValue;
        }

        #endregion

        #region private Methods

        /// <summary>
        /// The number after each "!" is the member's position in Enum.GetValues, not its underlying
        /// value. For example, members Low=5, High=9 in enum X give "X|Low!0,High!1", and an enum
        /// with no members gives "X|".
        /// </summary>
        private static void AddEnumDetails(List<string> lstEnums, Type enumType)
        {
            var enumList = Enum.GetValues(enumType);
            var strType = enumType.Name + "|";
            for (var i = 0; i < enumList.Length; i++)
            {
                strType = i != enumList.Length - 1 ? string.Format("{0}{1}{2}{3}{4}", strType, enumList.GetValue(i), "!", i, ",") : string.Format("{0}{1}{2}{3}", strType, enumList.GetValue(i), "!", i);
            }
            lstEnums.Add(strType);
        }

        #endregion
    }
}
