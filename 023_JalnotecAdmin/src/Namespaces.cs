// Namespaces that files of the admin import but take no type from. They are declared here so
// those using directives resolve.
namespace Jalnotec.Admin.ComponentModel { }
namespace Jalnotec.Admin.Controllers.Dtos { }
namespace Jalnotec.Admin.Controllers.ODataBase { }
namespace Jalnotec.Admin.Controllers.ODataKeyExpanders { }
namespace Jalnotec.Admin.Controllers.QueryBuilders { }
namespace Jalnotec.Admin.ExpressionHelpers { }
namespace Jalnotec.Admin.Helpers { }
namespace Jalnotec.Admin.Results { }
namespace Jalnotec.Admin.RouteConfig { }
namespace Jalnotec.Admin.Utilities { }
namespace Jalnotec.Admin.Utilities.Extensions { }
namespace Jalnotec.Admin.WebApi { }
namespace Jalnotec.Data.QueryBuilder { }
namespace Jalnotec.Data.Results { }
namespace Jalnotec.Data.Services { }
namespace Jalnotec.Admin.RouteConfig.Routing { }
namespace Jalnotec.ContentLibrary.BootstrapperTasks { }
namespace Jalnotec.WebFramework.Content.Tasks.EnterpriseContent { }
namespace Jalnotec.Admin.ElasticSearchLogs { }
namespace Jalnotec.Core.ApplicationDictionary.AdminActions { }
