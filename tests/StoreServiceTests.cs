/*
 * Integration tests that drive the store service through real database rows and check both its
 * responses and what it leaves in the tables. Each test seeds wards, stores, consumption types,
 * branches, categories and products through the base class and the service's own create calls,
 * then reads back through the service and through `Db`. The tests cover city and ward lookups,
 * address assembly, search filters, create, update and delete for each entity, and the exact
 * failure messages for unknown ids. Several assertions read `Db` directly, to tell what is stored
 * apart from what the service returns.
 */
using BLL.Requests;
using Microsoft.EntityFrameworkCore;

namespace StoreDirectory.Tests;

public class StoreServiceTests : DatabaseTest
{
    private static SearchStoreRequest Search(string text = null) => new SearchStoreRequest { SearchText = text };

    /// <summary>
    /// Blocks on the search so synchronous tests can use it. It checks that `Total` equals the
    /// returned count, so every match fits in one response here. Names are sorted so the comparison
    /// does not depend on the order the service returns them in.
    /// </summary>
    private List<string> Names(SearchStoreRequest request)
    {
        var response = Stores.SearchStores(request).Result;
        Assert.Equal(response.Data.Total, response.Data.Stores.Count);
        return response.Data.Stores.Select(x => x.Name).Order().ToList();
    }

    /// <summary>
    /// Asserts the create succeeded and then finds the new row by title with `Single`, so titles
    /// must be unique within one test or the lookup throws.
    /// </summary>
    private string AddCategoryProduct(string title, string idStore)
    {
        Assert.True(Stores.CreateCategoryProduct(new CreateCategoryProductRequest { Title = title, IdStore = idStore }).Result.IsSuccess);
        return Db.CategoryProducts.Single(x => x.Title == title).Id;
    }

    [Fact]
    public async Task CityStoresAreThoseInItsDistricts()
    {
        AddStore("Cà Phê Sữa", "ben-nghe");
        AddStore("Bánh Mì", "vo-thi-sau");
        AddStore("Phở Hà Nội", "hang-trong");

        // Only two of the three wards are expected to lie in this city, so the `hang-trong` store
        // must be left out.
        var response = await Stores.GetStoreByCity("ho-chi-minh");

        Assert.Equal(new[] { "Bánh Mì", "Cà Phê Sữa" }, response.Data.Select(x => x.Name).Order());
    }

    [Fact]
    public async Task StoreByIdCarriesItsFullAddress()
    {
        var id = AddStore("Cà Phê Sữa", "ben-nghe");

        var response = await Stores.GetStoreById(id);

        // The service returns the street followed by ward, district and city names, while the
        // table row keeps only the street. So the full address is built when reading, not when
        // saving.
        Assert.Equal("12 Lê Lợi, Phường Bến Nghé, Quận 1, Thành phố Hồ Chí Minh", response.Data.Address);
        Assert.Equal("12 Lê Lợi", Db.Stores.Single().Address);
    }

    [Fact]
    public async Task SearchAppliesEveryFilterAndCounts()
    {
        var coffee = AddConsumpType("Cà phê");
        AddStore("Cà Phê Sữa", "ben-nghe", true, coffee);
        AddStore("Cà Phê Đen", "vo-thi-sau", true, coffee);
        AddStore("Cà Phê Muối", "ben-thanh", false, coffee);

        // The lowercase text without accents still matches accented names. The district slug
        // matches the ward `ben-nghe`. `ben-thanh` is dropped only by `IsDeal`, so all four
        // filters must apply together.
        var response = await Stores.SearchStores(new SearchStoreRequest { SearchText = "ca phe", ConsumpTypes = { coffee }, Districts = { "quan-1" }, IsDeal = true });

        Assert.Equal(1, response.Data.Total);
        Assert.Equal("Cà Phê Sữa", response.Data.Stores.Single().Name);
    }

    [Fact]
    public void EachSearchFilterNarrowsAloneAndEmptyOnesKeepAll()
    {
        var coffee = AddConsumpType("Cà phê");
        AddStore("Cà Phê Sữa", "ben-nghe", true, coffee);
        AddStore("Trà Sữa", "vo-thi-sau");
        AddStore("Bánh Mì", "hang-trong", false, coffee);

        // An empty request returns all three stores, so null text and empty lists add no filter.
        Assert.Equal(new[] { "Bánh Mì", "Cà Phê Sữa", "Trà Sữa" }, Names(Search()));
        // Upper case without diacritics matches "Cà Phê Sữa" but not the other two stores, so
        // matching ignores case and accents.
        Assert.Equal(new[] { "Cà Phê Sữa" }, Names(Search("CA PHE")));
        Assert.Equal(new[] { "Cà Phê Sữa", "Trà Sữa" }, Names(Search("sua")));
        Assert.Equal(new[] { "Bánh Mì", "Cà Phê Sữa" }, Names(new SearchStoreRequest { ConsumpTypes = { coffee } }));
        // The two district values are combined as alternatives. `vo-thi-sau` and `hang-trong` each
        // match one of them.
        Assert.Equal(new[] { "Bánh Mì", "Trà Sữa" }, Names(new SearchStoreRequest { Districts = { "quan-3", "hoan-kiem" } }));
        Assert.Equal(new[] { "Cà Phê Sữa" }, Names(new SearchStoreRequest { IsDeal = true }));
        // `false` is a real filter, distinct from leaving `IsDeal` unset. Stores added without the
        // flag count as non-deal.
        Assert.Equal(new[] { "Bánh Mì", "Trà Sữa" }, Names(new SearchStoreRequest { IsDeal = false }));
    }

    [Fact]
    public async Task StoreIsCreatedUpdatedAndDeleted()
    {
        var id = AddStore("Cà Phê Sữa", "ben-nghe");

        // The update changes the ward too, so the address read back must use the new ward's
        // district and city.
        Assert.Equal("Cập nhật thành công", (await Stores.UpdateStore(new UpdateStoreRequest { Id = id, Name = "Trà Sữa", Address = "5 Pasteur", IdWard = "vo-thi-sau", IsDeal = true })).Data);
        var store = (await Stores.GetStoreById(id)).Data;
        // Comparing as a tuple checks all three updated fields in one assertion.
        Assert.Equal(("Trà Sữa", "5 Pasteur, Phường Võ Thị Sáu, Quận 3, Thành phố Hồ Chí Minh", true), (store.Name, store.Address, store.IsDeal));

        Assert.Equal("Xóa thành công", (await Stores.DeleteStore(id)).Data);
        // Checks the table itself, so the delete must remove the row rather than only hide it.
        Assert.Empty(Db.Stores);
    }

    [Fact]
    public async Task BranchStoresListTheirStoresWithFullAddresses()
    {
        await Stores.CreateBranchStore(new CreateBranchStoreRequest { Name = "Chuỗi Cà Phê" });
        var idBranch = Db.BranchStores.Single().Id;
        AddStore("Cà Phê Sữa", "ben-nghe", idBranchStore: idBranch);
        AddStore("Phở Hà Nội", "hang-trong", idBranchStore: idBranch);

        var branch = (await Stores.GetBranchStore(idBranch)).Data;
        // Each store in a branch carries its own full address, even when the stores lie in
        // different cities.
        Assert.Equal(new[] { "12 Lê Lợi, Phường Bến Nghé, Quận 1, Thành phố Hồ Chí Minh", "12 Lê Lợi, Phường Hàng Trống, Quận Hoàn Kiếm, Thành phố Hà Nội" },
            branch.Stores.Select(x => x.Address).Order());

        // The list call also loads each branch's stores, giving two for the single branch.
        Assert.Equal(2, (await Stores.GetBranchStores()).Data.Single().Stores.Count);
    }

    [Fact]
    public async Task BranchStoreIsCreatedUpdatedAndDeleted()
    {
        Assert.Equal("Tạo thành công", (await Stores.CreateBranchStore(new CreateBranchStoreRequest { Name = "Chuỗi Cà Phê", Image = "a.png" })).Data);
        var id = Db.BranchStores.Single().Id;

        Assert.True((await Stores.UpdateBranchStore(new UpdateBranchStoreRequest { Id = id, Name = "Chuỗi Trà", Image = "b.png" })).IsSuccess);
        Assert.Equal("Chuỗi Trà", (await Stores.GetBranchStore(id)).Data.Name);

        Assert.True((await Stores.DeleteBranchStore(id)).IsSuccess);
        Assert.Empty((await Stores.GetBranchStores()).Data);
    }

    [Fact]
    public async Task DeletingABranchKeepsItsStoresEvenWhenNotLoaded()
    {
        await Stores.CreateBranchStore(new CreateBranchStoreRequest { Name = "Chuỗi Cà Phê" });
        AddStore("Cà Phê Sữa", "ben-nghe", idBranchStore: Db.BranchStores.Single().Id);
        // Detaching every tracked entity means the store is not loaded when the branch is deleted.
        // The delete must still clear the store's foreign key in the database rather than cascade
        // or fail.
        Db.ChangeTracker.Clear();

        Assert.True((await Stores.DeleteBranchStore(Db.BranchStores.Single().Id)).IsSuccess);
        // `AsNoTracking` reads the row from the database instead of a cached entity, so this sees
        // what was actually saved.
        Assert.Null(Db.Stores.AsNoTracking().Single().IdBranchStore);
    }

    [Fact]
    public async Task ProductsAreReadByIdByCategoryAndAll()
    {
        var idStore = AddStore("Cà Phê Sữa", "ben-nghe");
        var drinks = AddCategoryProduct("Đồ uống", idStore);
        var cakes = AddCategoryProduct("Bánh", idStore);
        await Stores.CreateProduct(new CreateProductRequest { Name = "Bạc xỉu", Price = 29000, IdCategoryProduct = drinks });
        await Stores.CreateProduct(new CreateProductRequest { Name = "Bánh flan", Price = 15000, IdCategoryProduct = cakes });

        // Products are looked up by name, so the two names here must differ.
        Assert.Equal(29000, (await Stores.GetProduct(Db.Products.Single(x => x.Name == "Bạc xỉu").Id)).Data.Price);
        Assert.Equal("Bánh flan", (await Stores.GetProductsByCategoryProduct(cakes)).Data.Single().Name);
        Assert.Equal(2, (await Stores.GetProducts()).Data.Count);
    }

    [Fact]
    public async Task ProductIsCreatedUpdatedAndDeleted()
    {
        var idCategory = AddCategoryProduct("Đồ uống", AddStore("Cà Phê Sữa", "ben-nghe"));
        Assert.Equal("Tạo thành công", (await Stores.CreateProduct(new CreateProductRequest { Name = "Bạc xỉu", Price = 29000, IdCategoryProduct = idCategory })).Data);
        var id = Db.Products.Single().Id;

        Assert.True((await Stores.UpdateProduct(new UpdateProductRequest { Id = id, Name = "Cà phê sữa đá", Price = 35000, IdCategoryProduct = idCategory })).IsSuccess);
        var product = (await Stores.GetProduct(id)).Data;
        // The price compares as a decimal, so `35000m` keeps the tuple types equal.
        Assert.Equal(("Cà phê sữa đá", 35000m), (product.Name, product.Price));

        Assert.Equal("Xóa thành công", (await Stores.DeleteProduct(id)).Data);
        Assert.Empty((await Stores.GetProducts()).Data);
    }

    [Fact]
    public async Task ProductCategoriesAreReadByStoreAllAndById()
    {
        var first = AddStore("Cà Phê Sữa", "ben-nghe");
        var drinks = AddCategoryProduct("Đồ uống", first);
        AddCategoryProduct("Bánh", AddStore("Bánh Mì", "ben-thanh"));

        // Two stores each get a category, and the per-store query must return only the first
        // store's one.
        Assert.Equal("Đồ uống", (await Stores.GetCategoriesProductByStore(first)).Data.Single().Title);
        Assert.Equal(2, (await Stores.GetCategoriesProduct()).Data.Count);
        Assert.Equal(first, (await Stores.GetCategoryProduct(drinks)).Data.IdStore);
    }

    [Fact]
    public async Task ProductCategoryIsCreatedUpdatedAndDeleted()
    {
        var idStore = AddStore("Cà Phê Sữa", "ben-nghe");
        var id = AddCategoryProduct("Đồ uống", idStore);

        Assert.Equal("Cập nhật thành công", (await Stores.UpdateCategoryProduct(new UpdateCategoryProductRequest { Id = id, Title = "Bánh", IdStore = idStore })).Data);
        Assert.Equal("Bánh", (await Stores.GetCategoryProduct(id)).Data.Title);

        Assert.Equal("Xóa thành công", (await Stores.DeleteCategoryProduct(id)).Data);
        Assert.Empty((await Stores.GetCategoriesProduct()).Data);
    }

    [Fact]
    public async Task UnknownIdsAreNotFoundAndCannotBeChanged()
    {
        // Each message is matched exactly, so changing any service text breaks this test. Reads
        // report on `Message` rather than throwing.
        Assert.Equal("Not found store", (await Stores.GetStoreById("x")).Message);
        Assert.Equal("Not found branch store", (await Stores.GetBranchStore("x")).Message);
        Assert.Equal("Not found product", (await Stores.GetProduct("x")).Message);
        Assert.Equal("Không thể cập nhật cửa hàng ngay lúc này", (await Stores.UpdateStore(new UpdateStoreRequest { Id = "x" })).Message);
        Assert.Equal("Không thể xóa cửa hàng ngay lúc này", (await Stores.DeleteStore("x")).Message);
        Assert.Equal("Không thể cập nhật chi nhánh ngay lúc này", (await Stores.UpdateBranchStore(new UpdateBranchStoreRequest { Id = "x" })).Message);
        Assert.Equal("Không thể xóa chi nhánh ngay lúc này", (await Stores.DeleteBranchStore("x")).Message);
        // The update failure for products is expected to give this text, as the service returns it
        // today.
        Assert.Equal("Không thể tạo ngay lúc này", (await Stores.UpdateProduct(new UpdateProductRequest { Id = "x" })).Message);
        Assert.Equal("Không thể xóa ngay lúc này", (await Stores.DeleteProduct("x")).Message);
        Assert.Equal("Không thể cập nhật ngay lúc này", (await Stores.UpdateCategoryProduct(new UpdateCategoryProductRequest { Id = "x" })).Message);
        Assert.Equal("Không thể xóa ngay lúc này", (await Stores.DeleteCategoryProduct("x")).Message);
    }

    [Fact]
    public async Task CreatesNamingUnknownRowsAreRefused()
    {
        var store = await Stores.CreateStore(new CreateStoreRequest { Name = "Cà Phê Sữa", IdWard = "unknown" });
        var product = await Stores.CreateProduct(new CreateProductRequest { Name = "Bạc xỉu", IdCategoryProduct = "unknown" });

        // Both creates name a row that does not exist, and both must report failure.
        Assert.False(store.IsSuccess || product.IsSuccess);
        // On failure `Data` holds the same text as `Message`.
        Assert.Equal(store.Message, store.Data);
        // Checks the tables directly, so a refused create must leave no partly saved row behind.
        Assert.Empty(Db.Stores);
        Assert.Empty(Db.Products);
    }
}
