/*
 * Reads and writes product categories; each category hangs off a store through IdStore.
 */
using DAL;

namespace Repository.Repositories;

public class CategoryProductRepository : BaseRepository<CategoryProduct>
{
    public CategoryProductRepository(StoreDbContext context) : base(context)
    {
    }

    /// <summary>
    /// The categories of one store, or of all stores when no store id is given.
    /// </summary>
    public List<CategoryProduct> GetCategoriesProduct(string idStore = null)
    {
        // A null idStore makes the first test true for every row. GetCategoriesProduct() returns
        // all categories, while GetCategoriesProduct("s1") returns only those of s1. A category
        // whose store was deleted has a null IdStore and shows up only in the full list.
        return _context.CategoryProducts.Where(x => idStore == null || x.IdStore == idStore).ToList();
    }

    public CategoryProduct GetCategoryProduct(string id)
    {
        return Find(id);
    }

    public bool CreateCategoryProduct(string title, string idStore)
    {
        return Create(new CategoryProduct { Id = Guid.NewGuid().ToString(), Title = title, IdStore = idStore });
    }

    public bool UpdateCategoryProduct(string id, string title, string idStore)
    {
        return Update(id, x => { x.Title = title; x.IdStore = idStore; });
    }

    public bool DeleteCategoryProduct(string id)
    {
        return Delete(id);
    }
}
