/*
 * Output shapes that AutoMapper builds from entities and DTOs through MappingProfile. The map
 * matches properties by name, so renaming one on either side silently leaves it at its default.
 */
namespace BLL.Responses;

public class CategoryConsumpTypeResponse
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string IdCity { get; set; }
}

public class ConsumpTypeResponse
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string IdCategoryConsumpType { get; set; }
}

public class StoreResponse
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Image { get; set; }
    public string OpenTime { get; set; }
    public string CloseTime { get; set; }
    public string Address { get; set; }
    public bool IsDeal { get; set; }
    public string TagDeals { get; set; }
    public string IdBranchStore { get; set; }
    public string IdCollection { get; set; }
    public string IdConsumpType { get; set; }
    /// <summary>
    /// Only the ward id is carried; Store's Ward navigation has no counterpart here.
    /// </summary>
    public string IdWard { get; set; }
}

public class SearchStoreResponse
{
    /// <summary>
    /// It has no parameterless constructor, so it is built through this constructor rather than
    /// mapped; MappingProfile has no map for it.
    /// </summary>
    public SearchStoreResponse(int total, List<StoreResponse> stores)
    {
        Total = total;
        Stores = stores;
    }

    public int Total { get; set; }
    public List<StoreResponse> Stores { get; set; }
}

public class BranchStoreResponse
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Image { get; set; }
    /// <summary>
    /// Filled through the Store to StoreResponse map; it is empty when the branch was read without
    /// its stores.
    /// </summary>
    public List<StoreResponse> Stores { get; set; }
}

public class ProductRepsonse
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Image { get; set; }
    public decimal Price { get; set; }
    public string IdCategoryProduct { get; set; }
}

public class CategoryProductResponse
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string IdStore { get; set; }
}
