/*
 * Writes consumption-type categories through BaseRepository and reads one back as a
 * DtoCategoryConsumpType.
 */
using DAL;
using DAL.Dtos;

namespace Repository.Repositories;

public class CategoryConsumpTypeRepository : BaseRepository<CategoryConsumpType>
{
    public CategoryConsumpTypeRepository(StoreDbContext context) : base(context)
    {
    }

    public bool CreateCategoryConsumpType(string title, string idCity)
    {
        return Create(new CategoryConsumpType { Id = Guid.NewGuid().ToString(), Title = title, IdCity = idCity });
    }

    public bool UpdateCategoryConsumpType(string id, string title, string idCity)
    {
        // Both fields are replaced, so passing a null idCity clears the city instead of keeping
        // the old one.
        return Update(id, x => { x.Title = title; x.IdCity = idCity; });
    }

    public bool DeleteCategoryConsumpType(string id)
    {
        return Delete(id);
    }

    public DtoCategoryConsumpType GetCategoryConsumpType(string id)
    {
        // The projection selects three columns and yields null when no row has the id. The DTO is
        // not tracked, so editing it saves nothing.
        return _context.CategoryConsumpTypes.Where(x => x.Id == id)
            .Select(x => new DtoCategoryConsumpType { Id = x.Id, Title = x.Title, IdCity = x.IdCity })
            .FirstOrDefault();
    }
}
