/*
 * Input shapes for the services. Each Update* request inherits every field of its Create* request
 * and adds only the Id, so an update carries the whole row.
 */
namespace BLL.Requests;

public class CreateCategoryConsumpTypeRequest
{
    public string Title { get; set; }
    public string IdCity { get; set; }
}

public class UpdateCategoryConsumpTypeRequest : CreateCategoryConsumpTypeRequest
{
    public string Id { get; set; }
}

public class CreateConsumpTypeRequest
{
    public string Title { get; set; }
    public string IdCategoryConsumpType { get; set; }
}

public class UpdateConsumpTypeRequest : CreateConsumpTypeRequest
{
    public string Id { get; set; }
}

public class SearchStoreRequest
{
    public string SearchText { get; set; }
    /// <summary>
    /// The lists start empty so a caller can write ConsumpTypes = { id } in an initializer; that
    /// form adds to the existing list and would throw on null.
    /// </summary>
    public List<string> ConsumpTypes { get; set; } = new List<string>();
    public List<string> Districts { get; set; } = new List<string>();
    /// <summary>
    /// Nullable, so a request can leave it unset as well as ask for true or false.
    /// </summary>
    public bool? IsDeal { get; set; }
}

public class CreateStoreRequest
{
    public string Name { get; set; }
    public string Image { get; set; }
    /// <summary>
    /// Kept as text, as in "07:00"; no format is checked here.
    /// </summary>
    public string OpenTime { get; set; }
    public string CloseTime { get; set; }
    public string Address { get; set; }
    public bool IsDeal { get; set; }
    public string TagDeals { get; set; }
    public string IdBranchStore { get; set; }
    public string IdCollection { get; set; }
    /// <summary>
    /// The Id* fields name rows in other tables and may be null, which the optional foreign keys
    /// allow.
    /// </summary>
    public string IdConsumpType { get; set; }
    public string IdWard { get; set; }
}

public class UpdateStoreRequest : CreateStoreRequest
{
    public string Id { get; set; }
}

public class CreateBranchStoreRequest
{
    public string Name { get; set; }
    public string Image { get; set; }
}

public class UpdateBranchStoreRequest : CreateBranchStoreRequest
{
    public string Id { get; set; }
}

public class CreateProductRequest
{
    public string Name { get; set; }
    public string Description { get; set; }
    public string Image { get; set; }
    public decimal Price { get; set; }
    public string IdCategoryProduct { get; set; }
}

public class UpdateProductRequest : CreateProductRequest
{
    public string Id { get; set; }
}

public class CreateCategoryProductRequest
{
    public string Title { get; set; }
    public string IdStore { get; set; }
}

public class UpdateCategoryProductRequest : CreateCategoryProductRequest
{
    public string Id { get; set; }
}
