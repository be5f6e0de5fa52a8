// Namespaces that files of the parts import but take no type from. They are declared here so
// those using directives resolve.
namespace Jalnotec.Common.Vpc { }
namespace Jalnotec.Common.Exceptions { }
namespace Jalnotec.Common.Dates { }
namespace Jalnotec.Common.Routing { }
namespace Jalnotec.Common.Localization { }
namespace Jalnotec.Common.Localization.Dictionary { }
namespace Jalnotec.Common.Globalization { }
namespace Jalnotec.Common.GlobalizationProviders { }
namespace Jalnotec.Common.Authorization { }
namespace Jalnotec.Common.WebApi { }
namespace Jalnotec.Common.Transactions { }
namespace Jalnotec.Common.Services { }
namespace Jalnotec.Common.Services.Dtos { }
namespace Jalnotec.Common.Services.Parameters { }
namespace Jalnotec.Common.Services.ResultModels { }
namespace Jalnotec.Common.Services.Results { }
namespace Jalnotec.Common.ThirdPartyAdapters.Ektron { }
namespace Jalnotec.Common.ThirdPartyAdapters.Sitefinity { }
namespace Jalnotec.Common.ThirdPartyAdapters.Vue { }
namespace Jalnotec.Common.Helpers.NewtonsoftJson { }
// Imported by files of the catalog (048) but taking no type from them.
namespace Jalnotec.Data.Services.Handlers.Search { }
namespace Jalnotec.Data.Services.Utilities { }
namespace Jalnotec.WebFramework.Search { }
namespace Jalnotec.Catalog.Services.Enums { }
// Imported by files of the content library (030) but taking no type from them.
namespace Jalnotec.WebFramework.Content.Apis.Models { }
namespace Jalnotec.WebFramework.Host { }
namespace Jalnotec.ContentLibrary.Providers.Caching { }
