/*
 * Reads and writes stores. Create and update both fill every column through Set, which keeps the
 * two in step: a new column needs a parameter on both methods and a line in Set.
 */
using DAL;
using Microsoft.EntityFrameworkCore;

namespace Repository.Repositories;

public class StoreRepository : BaseRepository<Store>
{
    public StoreRepository(StoreDbContext context) : base(context)
    {
    }

    public Task<List<Store>> GetStoreByCity(string idCity)
    {
        // The filter follows Ward and District in SQL without loading them. A store with no ward
        // has no city, so it is left out for any city id.
        return _context.Stores.Where(x => x.Ward.District.IdCity == idCity).ToListAsync();
    }

    public Store GetStoreById(string id)
    {
        // Ward is not loaded here, so it is null unless that ward is already tracked.
        return Find(id);
    }

    /// <summary>
    /// Every store with its Ward, which the service's district filter reads. SQLite cannot
    /// compare text without accents, so the service itself matches the search text.
    /// </summary>
    public Task<List<Store>> SearchStores(string searchText)
    {
        // A store whose IdWard is null comes back with a null Ward.
        return _context.Stores.Include(x => x.Ward).ToListAsync();
    }

    public bool CreateStore(string name, string image, string openTime, string closeTime, string address, bool isDeal,
        string tagDeals, string idBranchStore, string idCollection, string idConsumpType, string idWard)
    {
        var store = new Store { Id = Guid.NewGuid().ToString() };
        Set(store, name, image, openTime, closeTime, address, isDeal, tagDeals, idBranchStore, idCollection, idConsumpType, idWard);
        return Create(store);
    }

    public bool UpdateStore(string id, string name, string image, string openTime, string closeTime, string address,
        bool isDeal, string tagDeals, string idBranchStore, string idCollection, string idConsumpType, string idWard)
    {
        // Every field is overwritten, so a call with a null image or tag clears it. An unknown id
        // returns false before Set runs.
        return Update(id, x => Set(x, name, image, openTime, closeTime, address, isDeal, tagDeals, idBranchStore, idCollection, idConsumpType, idWard));
    }

    public bool DeleteStore(string id)
    {
        return Delete(id);
    }

    private static void Set(Store store, string name, string image, string openTime, string closeTime, string address,
        bool isDeal, string tagDeals, string idBranchStore, string idCollection, string idConsumpType, string idWard)
    {
        store.Name = name;
        store.Image = image;
        store.OpenTime = openTime;
        store.CloseTime = closeTime;
        store.Address = address;
        store.IsDeal = isDeal;
        store.TagDeals = tagDeals;
        store.IdBranchStore = idBranchStore;
        store.IdCollection = idCollection;
        store.IdConsumpType = idConsumpType;
        store.IdWard = idWard;
    }
}
