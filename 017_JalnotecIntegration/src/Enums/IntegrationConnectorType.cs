/*
 * Names the external systems an integration connector can target, each with an explicit numeric
 * value starting at zero.
 */
namespace Jalnotec.Integration.Enums
{
    public enum IntegrationConnectorType
    {
        InRiver = 0,
        SXe = 1,
        APlus = 2,
        IFS = 3,
        Prophet21 = 4,
        JalteNo = 5,
        Acumatica = 6,
        AffiliatedDistributors = 7,
        DistributorDataSolutions = 8,
        FACTS = 9,
        IFSAurena = 10,
        CloudSuiteDistribution = 11
    }
}
