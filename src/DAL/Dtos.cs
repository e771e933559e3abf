/*
 * Flat copies of the two consumption-type rows, filled by repository projections, so what they
 * return is not tracked by the context.
 */
namespace DAL.Dtos;

public class DtoCategoryConsumpType
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string IdCity { get; set; }
}

public class DtoConsumpType
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string IdCategoryConsumpType { get; set; }
}
