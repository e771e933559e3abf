/*
 * Each test instance opens its own in-memory SQLite database, builds the seeded schema and wires
 * both services onto one context, so whatever a service writes is visible through Db. The helpers
 * add rows through the services and find them again by title or name.
 */
using AutoMapper;
using BLL.Common;
using BLL.Requests;
using BLL.Services.Implementations;
using DAL;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging.Abstractions;
using Repository.Repositories;

namespace StoreDirectory.Tests;

/// <summary>
/// Both services wired as a caller wires them, on a new in-memory SQLite database for each test.
/// </summary>
public abstract class DatabaseTest : IDisposable
{
    /// <summary>
    /// An in-memory SQLite database lives only while its connection stays open, so the context gets
    /// this open connection rather than a connection string.
    /// </summary>
    private readonly SqliteConnection _connection = new SqliteConnection("DataSource=:memory:");
    protected readonly StoreDbContext Db;
    protected readonly ConsumpTypeService ConsumpTypes;
    protected readonly StoreService Stores;

    protected DatabaseTest()
    {
        _connection.Open();
        Db = new StoreDbContext(new DbContextOptionsBuilder<StoreDbContext>().UseSqlite(_connection).Options);
        Db.Database.EnsureCreated();
        var mapper = new MapperConfiguration(x => x.AddProfile<MappingProfile>()).CreateMapper();
        ConsumpTypes = new ConsumpTypeService(mapper, NullLogger<ConsumpTypeService>.Instance,
            new CategoryConsumpTypeRepository(Db), new ConsumpTypeRepository(Db));
        Stores = new StoreService(new StoreRepository(Db), new BranchStoreRepository(Db), mapper,
            NullLogger<StoreService>.Instance, new ProductRepositoy(Db), new CategoryProductRepository(Db),
            new ProvinceRepository(Db));
    }

    protected string AddConsumpType(string title)
    {
        ConsumpTypes.CreateCategoryConsumpType(new CreateCategoryConsumpTypeRequest { Title = "Ăn uống", IdCity = "ho-chi-minh" });
        // The type goes under the first category, which in a test that already made categories may
        // be an older one.
        ConsumpTypes.CreateConsumpType(new CreateConsumpTypeRequest { Title = title, IdCategoryConsumpType = Db.CategoryConsumpTypes.First().Id });
        return Db.ConsumpTypes.Single(x => x.Title == title).Id;
    }

    /// <summary>
    /// Fails the test with the service's message when the create is refused, for example on a ward
    /// id that is not seeded. Store names must be unique, or Single cannot find the row.
    /// </summary>
    protected string AddStore(string name, string idWard, bool isDeal = false, string idConsumpType = null, string idBranchStore = null)
    {
        var response = Stores.CreateStore(new CreateStoreRequest
        {
            Name = name, Address = "12 Lê Lợi", IdWard = idWard, IsDeal = isDeal,
            IdConsumpType = idConsumpType, IdBranchStore = idBranchStore
        }).Result;
        Assert.True(response.IsSuccess, response.Message);
        return Db.Stores.Single(x => x.Name == name).Id;
    }

    public void Dispose()
    {
        // The context is disposed before the connection, because closing the connection drops the
        // database.
        Db.Dispose();
        _connection.Dispose();
    }
}
