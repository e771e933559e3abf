/*
 * Reads branch stores together with their stores. Writes go through BaseRepository, whose Create
 * either returns true or throws.
 */
using DAL;
using Microsoft.EntityFrameworkCore;

namespace Repository.Repositories;

public class BranchStoreRepository : BaseRepository<BranchStore>
{
    public BranchStoreRepository(StoreDbContext context) : base(context)
    {
    }

    public BranchStore GetBranchStoreById(string id)
    {
        // Returns null for an unknown id. Include fills Stores, so the mapped BranchStoreResponse
        // carries them.
        return _context.BranchStores.Include(x => x.Stores).FirstOrDefault(x => x.Id == id);
    }

    public List<BranchStore> GetBranchStores()
    {
        return _context.BranchStores.Include(x => x.Stores).ToList();
    }

    public bool CreateBranchStore(string name, string image)
    {
        // The id is a new GUID string, so two branches with the same name can exist side by side.
        return Create(new BranchStore { Id = Guid.NewGuid().ToString(), Name = name, Image = image });
    }

    public bool UpdateBranchStore(string id, string name, string image)
    {
        return Update(id, x => { x.Name = name; x.Image = image; });
    }

    public bool DeleteBranchStore(string id)
    {
        return Delete(id);
    }
}
