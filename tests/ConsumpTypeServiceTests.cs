/*
 * Runs ConsumpTypeService against the real repositories and a fresh in-memory database for each
 * test. Results are read both from the responses and straight from the shared context. Writes
 * return a message rather than an id, so each test finds its new row through Db.
 */
using BLL.Requests;

namespace StoreDirectory.Tests;

public class ConsumpTypeServiceTests : DatabaseTest
{
    [Fact]
    public async Task CategoryConsumpTypeIsCreatedUpdatedAndDeleted()
    {
        // A successful create carries its message in Data, not in Message.
        Assert.Equal("Tạo thành công", (await ConsumpTypes.CreateCategoryConsumpType(new CreateCategoryConsumpTypeRequest { Title = "Ăn uống", IdCity = "ho-chi-minh" })).Data);
        // Single holds because the seed has no categories and every test starts from a new
        // database.
        var id = Db.CategoryConsumpTypes.Single().Id;

        // ha-noi is a seeded city, so the changed foreign key is accepted.
        Assert.True((await ConsumpTypes.UpdateCategoryConsumpType(new UpdateCategoryConsumpTypeRequest { Id = id, Title = "Giải trí", IdCity = "ha-noi" })).IsSuccess);
        Assert.Equal("Giải trí", (await ConsumpTypes.GetCategoryConsumpType(id)).Data.Title);

        Assert.True((await ConsumpTypes.DeleteCategoryConsumpType(id)).IsSuccess);
        Assert.Empty(Db.CategoryConsumpTypes);
    }

    [Fact]
    public async Task CategoryConsumpTypeIsReadById()
    {
        await ConsumpTypes.CreateCategoryConsumpType(new CreateCategoryConsumpTypeRequest { Title = "Ăn uống", IdCity = "ha-noi" });
        var id = Db.CategoryConsumpTypes.Single().Id;

        var response = await ConsumpTypes.GetCategoryConsumpType(id);

        Assert.True(response.IsSuccess);
        Assert.Equal((id, "Ăn uống", "ha-noi"), (response.Data.Id, response.Data.Title, response.Data.IdCity));
    }

    [Fact]
    public async Task ConsumpTypeIsCreatedUpdatedAndDeleted()
    {
        // AddConsumpType also creates the category the type belongs to.
        var id = AddConsumpType("Cà phê");

        Assert.Equal("Cập nhật thành công", (await ConsumpTypes.UpdateConsumpType(new UpdateConsumpTypeRequest { Id = id, Title = "Trà sữa", IdCategoryConsumpType = Db.CategoryConsumpTypes.Single().Id })).Data);
        Assert.Equal("Trà sữa", (await ConsumpTypes.GetConsumpType(id)).Data.Title);

        Assert.Equal("Xóa thành công", (await ConsumpTypes.DeleteConsumpType(id)).Data);
        Assert.Empty(Db.ConsumpTypes);
    }

    [Fact]
    public async Task ConsumpTypeIsReadById()
    {
        var id = AddConsumpType("Cà phê");

        var response = await ConsumpTypes.GetConsumpType(id);

        Assert.Equal((id, "Cà phê", Db.CategoryConsumpTypes.Single().Id), (response.Data.Id, response.Data.Title, response.Data.IdCategoryConsumpType));
    }

    [Fact]
    public async Task UnknownIdsAreNotFoundAndCannotBeChanged()
    {
        // With an unknown id the repository lookups find nothing. Reads are expected to fail with
        // these English messages. Updates and deletes get false from BaseRepository's Update or
        // Delete and are expected to fail with the Vietnamese ones.
        Assert.Equal("Not found category consump type by  id: x", (await ConsumpTypes.GetCategoryConsumpType("x")).Message);
        Assert.Equal("Not found consump type by  id: x", (await ConsumpTypes.GetConsumpType("x")).Message);
        Assert.Equal("Không thể cập nhật phân loại loại tiêu thụ ngay lúc này", (await ConsumpTypes.UpdateCategoryConsumpType(new UpdateCategoryConsumpTypeRequest { Id = "x", Title = "A" })).Message);
        Assert.Equal("Không thể xóa phân loại loại tiêu thụ ngay lúc này", (await ConsumpTypes.DeleteCategoryConsumpType("x")).Message);
        Assert.Equal("Không thể cập nhật loại tiêu thụ ngay lúc này", (await ConsumpTypes.UpdateConsumpType(new UpdateConsumpTypeRequest { Id = "x", Title = "A" })).Message);
        Assert.Equal("Không thể xóa loại tiêu thụ ngay lúc này", (await ConsumpTypes.DeleteConsumpType("x")).Message);
    }

    [Fact]
    public async Task RefusedCreateFailsWithTheExceptionMessageAndLeavesNothingPending()
    {
        // "unknown" names no category, so the foreign key refuses the insert and SaveChanges
        // throws the EF Core update exception whose message is matched below.
        var response = await ConsumpTypes.CreateConsumpType(new CreateConsumpTypeRequest { Title = "Cà phê", IdCategoryConsumpType = "unknown" });

        Assert.False(response.IsSuccess);
        Assert.Contains("error occurred while saving", response.Message);
        // A refused write puts the error text in both Message and Data.
        Assert.Equal(response.Message, response.Data);
        // This create succeeds only because Save cleared the refused type from the tracker; left
        // pending, that type would be saved again and fail once more.
        Assert.True((await ConsumpTypes.CreateCategoryConsumpType(new CreateCategoryConsumpTypeRequest { Title = "Ăn uống", IdCity = "ha-noi" })).IsSuccess);
    }
}
