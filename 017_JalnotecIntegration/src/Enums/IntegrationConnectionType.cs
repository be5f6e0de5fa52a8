/*
 * Kinds of source or target an integration connects to, from databases and flat files to API
 * endpoints with different authentication schemes; each member has an explicit, fixed number.
 */
namespace Jalnotec.Integration.Enums
{
    public enum IntegrationConnectionType
    {
        SqlServer = 0,
        OleDb = 1,
        Odbc = 2,
        SapDotNetConnector = 3,
        FlatFile = 4,
        Internal = 5,
        Sftp = 6,
        ApiEndpoint = 7,
        SXeApi = 8,
        AzureStorageFlatFile = 9,
        ApiKeyEndpoint = 10,
        ApiClientCredentialsEndpoint = 11,
        ApiRopcEndpoint = 12,
        AmazonS3FlatFile = 13,
        Catalog = 14,
        TaxService = 15,
        Inventory = 16,
        Pricing = 17,
        ProductLine = 18
    }
}
