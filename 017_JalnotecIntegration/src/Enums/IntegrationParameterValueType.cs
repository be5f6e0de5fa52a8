/*
 * Data types a job parameter value can take, including fixed or relative dates.
 */
namespace Jalnotec.Integration.Enums
{
    public enum IntegrationParameterValueType
    {
        String = 0,
        Number = 1,
        Boolean = 2,
        SpecificDateTime = 3,
        RelativeDateTime = 4,
        SystemSetting = 5        
    }
}
