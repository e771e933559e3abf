using DAL;

namespace Repository.Repositories;

/// <summary>
/// The writes the repositories share. Each saves at once; an update or delete of an id that no
/// row has returns false.
/// </summary>
public abstract class BaseRepository<T> where T : class
{
    protected readonly StoreDbContext _context;

    protected BaseRepository(StoreDbContext context)
    {
        _context = context;
    }

    protected T Find(string id)
    {
        return _context.Set<T>().Find(id);
    }

    protected bool Create(T entity)
    {
        _context.Set<T>().Add(entity);
        return Save();
    }

    protected bool Update(string id, Action<T> change)
    {
        var entity = Find(id);
        if (entity == null) return false;
        change(entity);
        return Save();
    }

    protected bool Delete(string id)
    {
        var entity = Find(id);
        if (entity == null) return false;
        _context.Set<T>().Remove(entity);
        return Save();
    }

    private bool Save()
    {
        try
        {
            _context.SaveChanges();
            return true;
        }
        catch
        {
            // A refused change must not stay pending, or every later save would fail with it.
            _context.ChangeTracker.Clear();
            throw;
        }
    }
}
