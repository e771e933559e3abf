/*
 * Reads and writes products; each product is grouped under a product category by
 * IdCategoryProduct.
 */
using DAL;

namespace Repository.Repositories;

public class ProductRepositoy : BaseRepository<Product>
{
    public ProductRepositoy(StoreDbContext context) : base(context)
    {
    }

    public Product GetProductById(string id)
    {
        // Find returns an already tracked product without a query; otherwise it reads the row, or
        // returns null.
        return Find(id);
    }

    public List<Product> GetProduct(string idCategoryProduct)
    {
        // With EF Core's default null handling, a null idCategoryProduct matches the products
        // whose category was deleted and set to null.
        return _context.Products.Where(x => x.IdCategoryProduct == idCategoryProduct).ToList();
    }

    public List<Product> GetProducts()
    {
        // Loads the whole table, with no paging.
        return _context.Products.ToList();
    }

    public bool CreateProduct(string name, string description, string image, decimal price, string idCategoryProduct)
    {
        return Create(new Product { Id = Guid.NewGuid().ToString(), Name = name, Description = description, Image = image, Price = price, IdCategoryProduct = idCategoryProduct });
    }

    public bool UpdateProduct(string id, string name, string description, string image, decimal price, string idCategoryProduct)
    {
        return Update(id, x => { x.Name = name; x.Description = description; x.Image = image; x.Price = price; x.IdCategoryProduct = idCategoryProduct; });
    }

    public bool DeleteProduct(string id)
    {
        return Delete(id);
    }
}
