// A caller's wiring: a SQLite file, the real repositories, the mapping profile and a console
// logger, then a few calls on the two services, each response printed as JSON.
using AutoMapper;
using BLL.Common;
using BLL.Requests;
using BLL.Services.Implementations;
using DAL;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Repository.Repositories;
using System.Text.Encodings.Web;
using System.Text.Json;

using var db = new StoreDbContext(new DbContextOptionsBuilder<StoreDbContext>().UseSqlite("Data Source=store-directory.db").Options);
db.Database.EnsureCreated();
using var loggerFactory = LoggerFactory.Create(x => x.AddConsole());
var mapper = new MapperConfiguration(x => x.AddProfile<MappingProfile>()).CreateMapper();
var consumpTypeService = new ConsumpTypeService(mapper, loggerFactory.CreateLogger<ConsumpTypeService>(),
    new CategoryConsumpTypeRepository(db), new ConsumpTypeRepository(db));
var storeService = new StoreService(new StoreRepository(db), new BranchStoreRepository(db), mapper,
    loggerFactory.CreateLogger<StoreService>(), new ProductRepositoy(db), new CategoryProductRepository(db),
    new ProvinceRepository(db));

var json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
void Print<T>(string job, ApiResponse<T> response) => Console.WriteLine($"{job}: {JsonSerializer.Serialize(response, json)}");

// The services answer with a message, not the new id: the new row is the one this context tracks.
Print("Create consumption-type category", await consumpTypeService.CreateCategoryConsumpType(new CreateCategoryConsumpTypeRequest { Title = "Ăn uống", IdCity = "ho-chi-minh" }));
Print("Create consumption type", await consumpTypeService.CreateConsumpType(new CreateConsumpTypeRequest { Title = "Cà phê", IdCategoryConsumpType = db.CategoryConsumpTypes.Local.Single().Id }));
var idConsumpType = db.ConsumpTypes.Local.Single().Id;

Print("Create branch store", await storeService.CreateBranchStore(new CreateBranchStoreRequest { Name = "Chuỗi Cà Phê Sài Gòn" }));
Print("Create store", await storeService.CreateStore(new CreateStoreRequest
{
    Name = "Cà Phê Sữa Đá", Address = "12 Lê Lợi", IdWard = "ben-nghe", OpenTime = "07:00", CloseTime = "22:00",
    IdBranchStore = db.BranchStores.Local.Single().Id, IdConsumpType = idConsumpType
}));
Print("Store by id", await storeService.GetStoreById(db.Stores.Local.Single().Id));
Print("Search \"ca phe sua\"", await storeService.SearchStores(new SearchStoreRequest { SearchText = "ca phe sua", ConsumpTypes = { idConsumpType } }));
