/*
 * Does for consumption types what CategoryConsumpTypeRepository does for categories; each type is
 * linked to a category by IdCategoryConsumpType.
 */
using DAL;
using DAL.Dtos;

namespace Repository.Repositories;

public class ConsumpTypeRepository : BaseRepository<ConsumpType>
{
    public ConsumpTypeRepository(StoreDbContext context) : base(context)
    {
    }

    public bool CreateConsumpType(string title, string idCategoryConsumpType)
    {
        // The category id is not checked here. An id that no category has makes the save fail on
        // the foreign key, and Create rethrows that after clearing the tracker.
        return Create(new ConsumpType { Id = Guid.NewGuid().ToString(), Title = title, IdCategoryConsumpType = idCategoryConsumpType });
    }

    public bool UpdateConsumpType(string id, string title, string idCategoryConsumpType)
    {
        return Update(id, x => { x.Title = title; x.IdCategoryConsumpType = idCategoryConsumpType; });
    }

    public bool DeleteConsumpType(string id)
    {
        return Delete(id);
    }

    public DtoConsumpType GetConsumpType(string id)
    {
        // Yields null for an unknown id.
        return _context.ConsumpTypes.Where(x => x.Id == id)
            .Select(x => new DtoConsumpType { Id = x.Id, Title = x.Title, IdCategoryConsumpType = x.IdCategoryConsumpType })
            .FirstOrDefault();
    }
}
