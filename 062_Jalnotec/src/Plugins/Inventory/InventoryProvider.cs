/*
 * Reads and reserves product stock per warehouse. GetQtyOnHand prefers inventory maps in the
 * per-request cache and queries the product-warehouse repository only when those maps are absent.
 * Both public methods resolve a warehouse through GetValidWarehouse, which can fall back to the
 * site context and caches that fallback for the request. Both then gate on
 * ValidateInventoryContext.
 */
namespace Jalnotec.Plugins.Inventory
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Jalnotec.Core.Context;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Plugins.Caching;
  using Jalnotec.Core.Plugins.Inventory;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Entities.Dtos;
  using Jalnotec.Data.Entities.Dtos.Interfaces;
  using Jalnotec.Data.Repositories.Interfaces;

  public class InventoryProvider : IInventoryProvider
  {
    private readonly IPerRequestCacheManager perRequestCacheManager;

    public InventoryProvider(IUnitOfWorkFactory unitOfWorkFactory, IPerRequestCacheManager perRequestCacheManager)
    {
      this.perRequestCacheManager = perRequestCacheManager;
      // One unit of work is taken at construction and shared by every later call on this instance.
      this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
    }

    protected IUnitOfWork UnitOfWork { get; set; }

    public virtual decimal GetQtyOnHand(Product product, Guid? warehouseId = null, bool includeAlternateInventory = true)
    {
      // Products that do not track inventory report zero without touching the cache or the
      // database.
      if (!product.TrackInventory)
      {
        return 0;
      }
      
      if (product.StyleParentId.HasValue)
      {
        // For a style child, a cached ChildInventory map wins, and an id missing from it yields 0
        // because TryGetValue leaves the default. Without that map the lookup falls through to
        // ProductInventory.
        var childInventory = this.perRequestCacheManager.Get<Dictionary<Guid, decimal>>("ChildInventory");
        if (childInventory != null)
        {
          decimal qtyAvailable;
          childInventory.TryGetValue(product.Id, out qtyAvailable);
          
          return qtyAvailable;
        }
      }

      var productInventory = this.perRequestCacheManager.Get<Dictionary<Guid, decimal>>("ProductInventory");
      if (productInventory != null)
      {
        decimal qtyAvailable;
        productInventory.TryGetValue(product.Id, out qtyAvailable);

        return qtyAvailable;
      }

      var warehouse = this.GetValidWarehouse(warehouseId);
      if (!this.ValidateInventoryContext(product, warehouse))
      {
        return 0;
      }

      decimal result;
      this.UnitOfWork.GetTypedRepository<IProductWarehouseRepository>().GetQtyOnHand(warehouse.Id, new List<Guid> { product.Id }, includeAlternateInventory).TryGetValue(product.Id, out result);
      // A negative result such as -3 is returned as 0, and a missing key also gives 0.
      return result < 0 ? 0 : result;
    }

    public virtual void DecrementQtyOnHand(decimal qtyToDecrement, Guid productId, Guid? warehouseId = null)
    {
      var product = this.UnitOfWork.GetRepository<Product>().Get(productId);
      if (!product.TrackInventory)
      {
        return;
      }

      var warehouse = this.GetValidWarehouse(warehouseId);
      if (!this.ValidateInventoryContext(product, warehouse))
      {
        return;
      }

      // Reserving raises QtyOnOrder rather than lowering the ERP quantity. Rows for the primary
      // warehouse and its alternates are sorted in the order of that id list, primary first.
      Action<Guid> decrementPerItem = (Guid productIdToDecrement) =>
      {
        var warehouseIdList = new List<Guid> { warehouse.Id };
        warehouseIdList.AddRange(warehouse.AlternateWarehouses.Select(w => w.Id));

        var productWarehouseList = this.UnitOfWork.GetRepository<ProductWarehouse>().GetTable().Where(x => warehouseIdList.Contains(x.WarehouseId) && x.Product.Id == productIdToDecrement).AsEnumerable().OrderBy(y => warehouseIdList.IndexOf(y.WarehouseId)).ToArray();

        var qtyRemaining = qtyToDecrement;

        foreach (var productWarehouse in productWarehouseList)
        {
          // The amount available is the ERP quantity minus what is already reserved, and it is
          // never taken below zero.
          var availableQty = productWarehouse.ErpQtyAvailable - productWarehouse.QtyOnOrder;
          if (availableQty < 0)
          {
            availableQty = 0;
          }

          var qtyFromWarehouse = qtyRemaining > availableQty ? availableQty : qtyRemaining;
          productWarehouse.QtyOnOrder += qtyFromWarehouse;
          qtyRemaining -= qtyFromWarehouse;

          if (qtyRemaining == 0)
          {
            break;
          }
        }

        // Any shortfall goes onto the first row in warehouse order, even beyond what it can spare.
        // For example, with 10 requested, a primary that spares 4 and an alternate that spares 3,
        // the primary gets +4 and then +3 more, ending at +7, while the alternate gets +3. With no
        // rows, nothing changes.
        if (qtyRemaining > 0 && productWarehouseList.Any())
        {
          productWarehouseList.First().QtyOnOrder += qtyRemaining;
        }
      };

      decrementPerItem(product.Id);
    }

    protected virtual WarehouseDto GetValidWarehouse(Guid? warehouseId)
    {
      WarehouseDto warehouse = null;
      var repository = this.UnitOfWork.GetTypedRepository<IWarehouseRepository>();
      // An explicit id is looked up among the cached warehouses, and an unknown id falls back to
      // the context warehouse instead of returning null.
      if (warehouseId.HasValue)
      {
        warehouse = repository.GetCachedWarehouses().FirstOrDefault(w => w.Id == warehouseId.Value);
      }

      if (warehouse != null)
      {
        return warehouse;
      }

      var cachedWarehouse = this.perRequestCacheManager.Get<object>("ValidWarehouse");
      if (cachedWarehouse != null)
      {
        // A null choice is cached as this string marker because the code treats a null from the
        // cache as nothing stored.
        if (cachedWarehouse as string == "nullwarehouse")
        {
          return null;
        }

        return cachedWarehouse as WarehouseDto;
      }

      // Pickup orders use the context's pickup warehouse; any other fulfillment method uses the
      // default context warehouse.
      warehouse = SiteContext.Current.FulfillmentMethod.Equals(Core.Interfaces.EnumTypes.FulfillmentMethod.PickUp.ToString()) ? SiteContext.Current.PickUpWarehouseDto : SiteContext.Current.WarehouseDto;
      if (warehouse == null)
      {
        this.perRequestCacheManager.Add("ValidWarehouse", "nullwarehouse");
      }
      else
      {
        this.perRequestCacheManager.Add("ValidWarehouse", warehouse);
      }

      return warehouse;
    }
    
    /// <summary>
    /// This is an overridable check, and the base version only requires both product and warehouse
    /// to be present.
    /// </summary>
    protected virtual bool ValidateInventoryContext(Product product, IWarehouse warehouse)
    {
        return product != null && warehouse != null;
    }
  }
}
