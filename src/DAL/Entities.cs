/*
 * The rows of the store directory, each keyed by a string Id that EF Core takes as the key by its
 * name. The Id* properties hold foreign keys whose relationships and delete rule are set in
 * StoreDbContext. Only City, District, Ward and a branch store's Stores can be reached as
 * navigation properties; every other link is a bare id.
 */
namespace DAL;

public class City
{
    public string Id { get; set; }
    public string Name { get; set; }
}

public class District
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string IdCity { get; set; }
    public City City { get; set; }
}

public class Ward
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string IdDistrict { get; set; }
    public District District { get; set; }
}

public class CategoryConsumpType
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string IdCity { get; set; }
}

public class ConsumpType
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string IdCategoryConsumpType { get; set; }
}

public class BranchStore
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Image { get; set; }
    /// <summary>
    /// Starts empty rather than null, so a branch store read without Include(x =&gt; x.Stores)
    /// still maps to an empty list instead of null.
    /// </summary>
    public List<Store> Stores { get; set; } = new List<Store>();
}

public class Store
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
    public string IdWard { get; set; }
    /// <summary>
    /// Filled only where a query includes it or the ward is already tracked; otherwise it stays
    /// null even when IdWard is set.
    /// </summary>
    public Ward Ward { get; set; }
}

public class CategoryProduct
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string IdStore { get; set; }
}

public class Product
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Image { get; set; }
    public decimal Price { get; set; }
    public string IdCategoryProduct { get; set; }
}
