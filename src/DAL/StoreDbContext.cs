/*
 * Builds the EF Core model of the directory: a set per entity, the foreign keys between them, a
 * set-null delete rule on all of them and seed rows for the place tables. The repositories share
 * one instance of this context, so a row one repository saves or tracks is seen by the others.
 */
using Microsoft.EntityFrameworkCore;

namespace DAL;

/// <summary>
/// The store directory's database. The caller passes the SQLite options and calls
/// Database.EnsureCreated() to build the schema with its seed of cities, districts and wards.
/// </summary>
public class StoreDbContext : DbContext
{
    public StoreDbContext(DbContextOptions<StoreDbContext> options) : base(options)
    {
    }

    public DbSet<City> Cities { get; set; }
    public DbSet<District> Districts { get; set; }
    public DbSet<Ward> Wards { get; set; }
    public DbSet<CategoryConsumpType> CategoryConsumpTypes { get; set; }
    public DbSet<ConsumpType> ConsumpTypes { get; set; }
    public DbSet<BranchStore> BranchStores { get; set; }
    public DbSet<Store> Stores { get; set; }
    public DbSet<CategoryProduct> CategoryProducts { get; set; }
    public DbSet<Product> Products { get; set; }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Relationships declared without a navigation lambda, as in HasOne<City>(), still create
        // the foreign key and its constraint; they just give no property to walk.
        modelBuilder.Entity<District>().HasOne(x => x.City).WithMany().HasForeignKey(x => x.IdCity);
        modelBuilder.Entity<Ward>().HasOne(x => x.District).WithMany().HasForeignKey(x => x.IdDistrict);
        modelBuilder.Entity<CategoryConsumpType>().HasOne<City>().WithMany().HasForeignKey(x => x.IdCity);
        modelBuilder.Entity<ConsumpType>().HasOne<CategoryConsumpType>().WithMany().HasForeignKey(x => x.IdCategoryConsumpType);
        // WithOne() takes no argument because Store has no property back to its branch store;
        // IdBranchStore alone links them.
        modelBuilder.Entity<BranchStore>().HasMany(x => x.Stores).WithOne().HasForeignKey(x => x.IdBranchStore);
        modelBuilder.Entity<Store>().HasOne(x => x.Ward).WithMany().HasForeignKey(x => x.IdWard);
        modelBuilder.Entity<Store>().HasOne<ConsumpType>().WithMany().HasForeignKey(x => x.IdConsumpType);
        modelBuilder.Entity<CategoryProduct>().HasOne<Store>().WithMany().HasForeignKey(x => x.IdStore);
        modelBuilder.Entity<Product>().HasOne<CategoryProduct>().WithMany().HasForeignKey(x => x.IdCategoryProduct);
        // Every Id* column is optional: deleting a row clears it in the rows that name it, whether
        // or not this context has loaded them.
        foreach (var foreignKey in modelBuilder.Model.GetEntityTypes().SelectMany(x => x.GetForeignKeys()))
        {
            // The loop only sees relationships declared above it, so a relationship added after
            // this loop keeps EF Core's default delete rule.
            foreignKey.DeleteBehavior = DeleteBehavior.SetNull;
        }

        // HasData rows must spell out their keys. EnsureCreated inserts them only when it creates
        // the database, so an existing database file does not pick up a changed seed. The tests
        // and the example use these slug ids, such as ho-chi-minh and ben-nghe, as their valid
        // foreign keys.
        modelBuilder.Entity<City>().HasData(
            new City { Id = "ho-chi-minh", Name = "Thành phố Hồ Chí Minh" },
            new City { Id = "ha-noi", Name = "Thành phố Hà Nội" });
        modelBuilder.Entity<District>().HasData(
            new District { Id = "quan-1", Name = "Quận 1", IdCity = "ho-chi-minh" },
            new District { Id = "quan-3", Name = "Quận 3", IdCity = "ho-chi-minh" },
            new District { Id = "hoan-kiem", Name = "Quận Hoàn Kiếm", IdCity = "ha-noi" });
        modelBuilder.Entity<Ward>().HasData(
            new Ward { Id = "ben-nghe", Name = "Phường Bến Nghé", IdDistrict = "quan-1" },
            new Ward { Id = "ben-thanh", Name = "Phường Bến Thành", IdDistrict = "quan-1" },
            new Ward { Id = "vo-thi-sau", Name = "Phường Võ Thị Sáu", IdDistrict = "quan-3" },
            new Ward { Id = "hang-trong", Name = "Phường Hàng Trống", IdDistrict = "hoan-kiem" });
    }
}
