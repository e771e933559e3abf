using DAL;

namespace Repository.Repositories;

public class ProvinceRepository
{
    private readonly StoreDbContext _context;

    public ProvinceRepository(StoreDbContext context)
    {
        _context = context;
    }

    /// <summary>
    /// The names of the ward, its district and its city, joined by ", ".
    /// </summary>
    public string GetFullAddress(string idWard)
    {
        return _context.Wards.Where(x => x.Id == idWard)
            .Select(x => x.Name + ", " + x.District.Name + ", " + x.District.City.Name)
            .FirstOrDefault();
    }
}
