/*
 * Defines the pipeline steps for four wish list operations: reading a set of wish lists, adding
 * tags to a list, adding one line, and adding many lines or copying them from another list. Each
 * step carries an Order number and either passes control on through NextHandler or stops the chain
 * by returning an error result. Within each group the numbers rise in the order in which the steps
 * read one another's results. Steps share state only through the result object: an early step
 * stores the wish list, product data or query, and a later step reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.WishLists.Services;
using Jalnotec.WishLists.Services.Handlers.AddWishListLineCollectionHandler;
using Jalnotec.WishLists.Services.Handlers.AddWishListLineHandler;
using Jalnotec.WishLists.Services.Handlers.AddWishListTagCollectionHandler;
using Jalnotec.WishLists.Services.Handlers.GetWishListCollectionHandler;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Pipelines;
using Jalnotec.WishLists.Services.Pipelines.Parameters;
using Jalnotec.WishLists.Services.Pipelines.Results;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.SystemSettings;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using GetWishListResult = Jalnotec.WishLists.Services.Results.GetWishListResult;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListCollectionHandler
{
    /// <summary>
    /// Pages only when no single WishListId is requested, so a lookup of one list is never cut down
    /// by page settings; the value returned by ApplyPaging&lt;WishList&gt; replaces
    /// result.WishListQuery.
    /// </summary>
    [DependencyName(nameof(ApplyPaging))]
    public sealed class ApplyPaging : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
    {
        /// <summary>
        /// 770 is below ExecuteQuery's 800, so any paging is part of the query before that query is
        /// run.
        /// </summary>
        public override int Order => 770;

        public override GetWishListCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetWishListCollectionParameter parameter,
          GetWishListCollectionResult result)
        {
            if (!parameter.WishListId.HasValue)
                result.WishListQuery = ApplyPaging<WishList>(unitOfWork, parameter, result, result.WishListQuery);
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(ExecuteQuery))]
    public sealed class ExecuteQuery : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
    {
        public override int Order => 800;

        public override GetWishListCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetWishListCollectionParameter parameter,
          GetWishListCollectionResult result)
        {
            // ToList runs the query at this point, so steps after 800, such as
            // SelectDefaultWishList, work on loaded lists and not on the query.
            result.WishLists = result.WishListQuery.ToList();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(SelectDefaultWishList))]
    public sealed class SelectDefaultWishList : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
    {
        private readonly WishlistsSettings wishlistsSettings;

        public SelectDefaultWishList(WishlistsSettings wishlistsSettings)
        {
            this.wishlistsSettings = wishlistsSettings;
        }

        public override int Order => 900;

        public override GetWishListCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetWishListCollectionParameter parameter,
          GetWishListCollectionResult result)
        {
            // When only one list per user is allowed and several are loaded, only the most
            // recently modified one is kept, wrapped back into a one-item list. For example, lists
            // modified at t1 < t2 < t3 leave only the t3 list. With zero or one list nothing
            // changes, so First is never reached on an empty set.
            if (!wishlistsSettings.AllowMultiple && result.WishLists.Count > 1)
                result.WishLists = (from o in result.WishLists
                                    orderby o.ModifiedOn descending
                                    select o).First().SingleToList();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

namespace Jalnotec.WishLists.Services.Handlers.AddWishListTagCollectionHandler
{
    [DependencyName(nameof(GetWishList))]
    public sealed class GetWishList : HandlerBase<AddWishListTagCollectionParameter, AddWishListTagCollectionResult>
    {
        private IWishListService wishListService;

        public GetWishList(IWishListService wishListService)
        {
            this.wishListService = wishListService;
        }

        public override int Order => 500;

        public override AddWishListTagCollectionResult Execute(
          IUnitOfWork unitOfWork,
          AddWishListTagCollectionParameter parameter,
          AddWishListTagCollectionResult result)
        {
            // Loads the target list without its lines, because tagging needs only the list; a
            // failed lookup stops the chain and carries the lookup's sub code and message.
            var getWishListResult = wishListService.GetWishList(new GetWishListParameter()
            {
                WishListId = parameter.WishListId,
                ExcludeListLines = true
            });
            if (getWishListResult.ResultCode != ResultCode.Success)
                return CreateErrorServiceResult(result, getWishListResult.SubCode, getWishListResult.Message);
            result.GetWishListResult = getWishListResult;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(AddWishListTagCollection))]
    public sealed class AddWishListTagCollection : HandlerBase<AddWishListTagCollectionParameter, AddWishListTagCollectionResult>
    {
        public override int Order => 600;

        public override AddWishListTagCollectionResult Execute(
          IUnitOfWork unitOfWork,
          AddWishListTagCollectionParameter parameter,
          AddWishListTagCollectionResult result)
        {
            // A null or empty tag collection skips everything, including the user check, and the
            // chain simply continues.
            if (parameter.AddWishListTagParameterCollection?.Any() == true)
            {
                // The signed-in profile wins, and the remembered profile is used only when there
                // is none; with neither, the request is refused as Forbidden before any tag is
                // read.
                UserProfileDto userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
                if (userProfileDto == null)
                    return CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);

                var userProfileWishListTagRepository = unitOfWork.GetRepository<UserProfileWishListTag>();
                // Existing tags for this list and user are keyed without regard to case, so "Gift"
                // and "gift" count as the same tag and no second row is created.
                var tagsByName = userProfileWishListTagRepository.GetTableAsNoTracking().Where(o => o.WishListId == parameter.WishListId && o.UserProfileId == userProfileDto.Id).ToDictionary(o => o.Tag, StringComparer.OrdinalIgnoreCase);
                foreach (var addWishListTagParameter in parameter.AddWishListTagParameterCollection)
                {
                    // Blank tags are skipped and produce no result entry.
                    if (!addWishListTagParameter.Tag.IsBlank())
                    {
                        UserProfileWishListTag wishListTag;
                        // Tags are added to the dictionary after insert, so a repeat within one
                        // request resolves to the row already created.
                        if (!tagsByName.TryGetValue(addWishListTagParameter.Tag, out wishListTag))
                        {
                            wishListTag = userProfileWishListTagRepository.Create();
                            wishListTag.Tag = addWishListTagParameter.Tag;
                            wishListTag.UserProfileId = userProfileDto.Id;
                            wishListTag.WishListId = parameter.WishListId;
                            userProfileWishListTagRepository.Insert(wishListTag);
                            tagsByName.Add(wishListTag.Tag, wishListTag);
                        }
                        // Existing and newly created tags both get a result entry. For example,
                        // "a", "A" and "b" with none stored give two inserts and three results,
                        // the second pointing at the "a" row. When GetWishListTagResults is null,
                        // the inserts still happen but no entries are kept.
                        result.GetWishListTagResults?.Add(new GetWishListTagResult() {UserProfileWishListTag = wishListTag});
                    }
                }
            }
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

namespace Jalnotec.WishLists.Services.Handlers.AddWishListLineHandler
{
    [DependencyName(nameof(GetWishList))]
    public sealed class GetWishList : HandlerBase<AddWishListLineParameter, AddWishListLineResult>
    {
        private IWishListService wishListService;

        public GetWishList(IWishListService wishListService)
        {
            this.wishListService = wishListService;
        }

        public override int Order => 500;

        public override AddWishListLineResult Execute(IUnitOfWork unitOfWork, AddWishListLineParameter parameter, AddWishListLineResult result)
        {
            // Only the list itself is needed here, so its lines are excluded; AddWishListLine
            // later reads result.WishList for its edit rights and owner.
            var getWishListResult = wishListService.GetWishList(new GetWishListParameter()
            {
                WishListId = parameter.WishListId,
                ExcludeListLines = true
            });
            if (getWishListResult.ResultCode != ResultCode.Success)
                return CreateErrorServiceResult(result, getWishListResult.SubCode, getWishListResult.Message);
            result.WishList = getWishListResult.WishList;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(GetProduct))]
    public sealed class GetProduct : HandlerBase<AddWishListLineParameter, AddWishListLineResult>
    {
        private IProductService productService;

        public GetProduct(IProductService productService)
        {
            this.productService = productService;
        }

        public override int Order => 600;

        public override AddWishListLineResult Execute(
          IUnitOfWork unitOfWork,
          AddWishListLineParameter parameter,
          AddWishListLineResult result)
        {
            // Runs at 600, after the list is known, and stores the ProductDto whose Id
            // AddWishListLine uses to match and create lines.
            GetProductResult productResult = productService.GetProduct(new GetProductParameter()
            {
                ProductId = parameter.ProductId
            });
            if (productResult.ResultCode != ResultCode.Success)
                return CreateErrorServiceResult(result, productResult.SubCode, productResult.Message);
            result.ProductDto = productResult.ProductDto;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(AddWishListLine))]
    public sealed class AddWishListLine : HandlerBase<AddWishListLineParameter, AddWishListLineResult>
    {
        private CartSettings cartSettings;

        public AddWishListLine(CartSettings cartSettings)
        {
            this.cartSettings = cartSettings;
        }

        public override int Order => 700;

        public override AddWishListLineResult Execute(
          IUnitOfWork unitOfWork,
          AddWishListLineParameter parameter,
          AddWishListLineResult result)
        {
            // Same profile fallback as tagging; its Id is used both for the ownership check and as
            // the creator and modifier of the line.
            var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            var id = userProfileDto.Id;
            // A list that does not allow editing may be changed only by its owner, so a list with
            // no owner or a different owner is refused as Forbidden.
            if (!result.WishList.AllowEdit)
            {
                var userProfileId = result.WishList.UserProfileId;
                if (!userProfileId.HasValue || userProfileId.GetValueOrDefault() != id)
                    return CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }
            var replaceOnAdd = cartSettings.ReplaceOnAdd;
            var repository = unitOfWork.GetRepository<WishListProduct>();
            // A line is matched on list, product and unit of measure together, so the same product
            // in another unit becomes a separate line.
            var wishListProduct = repository.GetTable().FirstOrDefault(o => o.WishListId == parameter.WishListId && o.ProductId.Equals(result.ProductDto.Id) && o.UnitOfMeasure == parameter.UnitOfMeasure);
            // A missing quantity counts as 1.
            var qtyOrdered = parameter.Qty ?? 1M;
            if (wishListProduct == null)
            {
                wishListProduct = repository.Create();
                wishListProduct.WishList = result.WishList;
                wishListProduct.ProductId = result.ProductDto.Id;
                wishListProduct.Product = unitOfWork.GetRepository<Product>().Get(result.ProductDto.Id);
                wishListProduct.UnitOfMeasure = parameter.UnitOfMeasure;
                wishListProduct.QtyOrdered = qtyOrdered;
                wishListProduct.CreatedByUserProfileId = id;
                // The new line sorts after the highest existing SortOrder; Max over nullable ints
                // gives null for a list with no lines, so the first line gets 1. Existing orders
                // 1, 2 and 5 give 6.
                int? maxSortOrder = repository.GetTable().Where(o => o.WishListId == parameter.WishListId).Select<WishListProduct, int?>(i => i.SortOrder).Max();
                wishListProduct.SortOrder = (maxSortOrder ?? 0) + 1;
                repository.Insert(wishListProduct);
            }
            else
            {
                wishListProduct.UnitOfMeasure = parameter.UnitOfMeasure;
                // With ReplaceOnAdd the requested quantity overwrites the old one; otherwise it is
                // added. An existing 3 plus a request of 2 gives 2 with replace and 5 without.
                wishListProduct.QtyOrdered = replaceOnAdd ? qtyOrdered : wishListProduct.QtyOrdered + qtyOrdered;
            }
            result.WishListLine = wishListProduct;
            // Stamping the list as modified by this user now also decides which list
            // SelectDefaultWishList keeps when only one list is allowed.
            result.WishList.ModifiedByUserProfileId = id;
            result.WishList.ModifiedOn = DateTimeProvider.Current.Now;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(CreateGetWishListLineResult))]
    public sealed class CreateGetWishListLineResult : HandlerBase<AddWishListLineParameter, AddWishListLineResult>
    {
        private IWishListPipeline wishListPipeline;

        public CreateGetWishListLineResult(IWishListPipeline wishListPipeline)
        {
            this.wishListPipeline = wishListPipeline;
        }

        public override int Order => 800;

        public override AddWishListLineResult Execute(
          IUnitOfWork unitOfWork,
          AddWishListLineParameter parameter,
          AddWishListLineResult result)
        {
            // The single line is wrapped in a list so that the pipeline's collection method can
            // build its result; if that yields no entries, FirstOrDefault leaves
            // GetWishListLineResult null.
            var getWishListLineResultsResult = wishListPipeline.CreateGetWishListLineResults(new Services.Pipelines.Parameters.CreateGetWishListLineResultsParameter(new List<WishListProduct>()
            {
                result.WishListLine
            }));
            if (getWishListLineResultsResult.ResultCode != ResultCode.Success)
                return CreateErrorServiceResult(result, getWishListLineResultsResult.SubCode, getWishListLineResultsResult.Message);
            result.GetWishListLineResult = getWishListLineResultsResult.GetWishListLineResults.FirstOrDefault();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}

namespace Jalnotec.WishLists.Services.Handlers.AddWishListLineCollectionHandler
{
    [DependencyName(nameof(GetWishList))]
    public sealed class GetWishList : HandlerBase<AddWishListLineCollectionParameter, AddWishListLineCollectionResult>
    {
        private IWishListService wishListService;

        public GetWishList(IWishListService wishListService)
        {
            this.wishListService = wishListService;
        }

        public override int Order => 500;

        public override AddWishListLineCollectionResult Execute(
          IUnitOfWork unitOfWork,
          AddWishListLineCollectionParameter parameter,
          AddWishListLineCollectionResult result)
        {
            // Unlike the other list lookups, this one does not set ExcludeListLines; the list and
            // its Id are stored for the later steps.
            var getWishListResult = wishListService.GetWishList(new GetWishListParameter()
            {
                WishListId = parameter.WishListId
            });
            if (getWishListResult.ResultCode != ResultCode.Success)
                return CreateErrorServiceResult(result, getWishListResult.SubCode, getWishListResult.Message);
            result.WishList = getWishListResult.WishList;
            result.Id = getWishListResult.WishList.Id;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(GetCopyFromWishListProducts))]
    public sealed class GetCopyFromWishListProducts : HandlerBase<AddWishListLineCollectionParameter, AddWishListLineCollectionResult>
    {
        private Lazy<IWishListService> wishListService;
        private Lazy<Jalnotec.Core.Plugins.EntityUtilities.IProductUtilities> productUtilities;
        private IDynamicWishListRulesEngine dynamicWishListRulesEngine;

        public GetCopyFromWishListProducts(Lazy<IWishListService> wishListService, Lazy<Jalnotec.Core.Plugins.EntityUtilities.IProductUtilities> productUtilities, IDynamicWishListRulesEngine dynamicWishListRulesEngine)
        {
            this.productUtilities = productUtilities;
            this.wishListService = wishListService;
            this.dynamicWishListRulesEngine = dynamicWishListRulesEngine;
        }

        /// <summary>
        /// 550 places the copy between loading the target list at 500 and GetProducts at 600, which
        /// reads CopyFromWishListLineCollection.
        /// </summary>
        public override int Order => 550;

        public override AddWishListLineCollectionResult Execute(
            IUnitOfWork unitOfWork,
            AddWishListLineCollectionParameter parameter,
            AddWishListLineCollectionResult result)
        {
            // Copying happens only when a source list is named and no explicit lines are given, so
            // explicit lines take precedence over the copy.
            if (!parameter.CopyFromWishListId.HasValue || parameter.AddWishListLineParameterCollection.Any())
                return NextHandler.Execute(unitOfWork, parameter, result);
            // The recently purchased list is the only source whose lines come back with the list
            // itself; every other source is read without lines, and its lines come from the rules
            // engine or the repository below.
            var copiesRecentlyPurchasedList = parameter.CopyFromWishListId.HasValue && parameter.CopyFromWishListId.GetValueOrDefault() == AddRecentlyPurchasedWishList.RecentlyPurchasedListId;
            var wishListResult = wishListService.Value.GetWishList(new GetWishListParameter()
            {
                WishListId = parameter.CopyFromWishListId,
                ExcludeListLines = !copiesRecentlyPurchasedList
            });
            if (wishListResult.ResultCode != ResultCode.Success)
                return CreateErrorServiceResult(result, wishListResult.SubCode, wishListResult.Message);
            IEnumerable<WishListProduct> sourceLines;
            if (wishListResult.WishList.IsDynamic)
            {
                // For a dynamic list, the product set comes from the rules engine, and ToArray
                // runs Prepare once. Each product becomes an unsaved line whose Id equals the
                // product Id, with quantity 1 and no unit of measure set.
                sourceLines = dynamicWishListRulesEngine.Prepare(wishListResult.WishList).ToArray().Select(o => new WishListProduct
                {
                    Id = o.Id,
                    ProductId = o.Id,
                    Product = o,
                    QtyOrdered = 1.0M
                });
            }
            else if (copiesRecentlyPurchasedList)
            {
                sourceLines = wishListResult.WishList.WishListProducts;
            }
            else
            {
                IRepository<WishListProduct> repository = unitOfWork.GetRepository<WishListProduct>();
                // For an ordinary list, the lines are read from the repository without change
                // tracking, filtered by the source list's id.
                sourceLines = repository.GetTableAsNoTracking().Where(o => o.WishListId == parameter.CopyFromWishListId);
            }
            // Only active and visible products are copied. This Select is lazy, so the filtering
            // and the quantity lookup run each time the sequence is enumerated, such as by
            // GetProducts, and not here.
            result.CopyFromWishListLineCollection = sourceLines.Where(o => productUtilities.Value.IsActive(o.Product)).Where(o => productUtilities.Value.IsVisible(o.Product, true)).Select(o =>
            {
                var key = o.Id.ToString();
                var qty = parameter.ChangedListLineQuantities != null && parameter.ChangedListLineQuantities.TryGetValue(key, out int val) 
                    ? val
                    : o.QtyOrdered;
                return new AddWishListLineParameter()
                {
                    ProductId = o.ProductId,
                    UnitOfMeasure = o.UnitOfMeasure,
                    Qty = qty
                };
            });
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(GetProducts))]
    public sealed class GetProducts : HandlerBase<AddWishListLineCollectionParameter, AddWishListLineCollectionResult>
    {
        private IProductService productService;

        public GetProducts(IProductService productService)
        {
            this.productService = productService;
        }

        public override int Order => 600;

        public override AddWishListLineCollectionResult Execute(
          IUnitOfWork unitOfWork,
          AddWishListLineCollectionParameter parameter,
          AddWishListLineCollectionResult result)
        {
            // Copied lines are used when any survive the filters; otherwise the explicit lines are
            // used, and in the copy case those are empty. Any() enumerates the lazy copy sequence
            // once and Select enumerates it again.
            var productIds = (result.CopyFromWishListLineCollection?.Any() == true ? result.CopyFromWishListLineCollection : parameter.AddWishListLineParameterCollection).Select(o => o.ProductId).ToList();
            // The product ids are passed with IgnoreIsConfigured and IgnoreCantBuy set, and a
            // failed lookup stops the chain with the service's sub code and message; the returned
            // ProductDtos are kept for later steps.
            var productsResult = productService.GetProductCollection(new GetProductCollectionParameter()
            {
                IgnoreIsConfigured = true,
                IgnoreCantBuy = true,
                ProductIds = productIds
            });
            if (productsResult.ResultCode != ResultCode.Success)
                return CreateErrorServiceResult(result, productsResult.SubCode, productsResult.Message);
            result.ProductDtos = productsResult.ProductDtos;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
