/*
 * Contract for consumption types: four operations for categories and four for types. Writes answer
 * with ApiResponse<string> instead of the new row's id, so a caller reads the id back from the
 * context.
 */
using BLL.Common;
using BLL.Requests;
using BLL.Responses;

namespace BLL.Services.Constracts;

public interface IConsumpTypeService
{
    Task<ApiResponse<string>> CreateCategoryConsumpType(CreateCategoryConsumpTypeRequest createCategoryConsumpTypeRequest);
    Task<ApiResponse<string>> DeleteCategoryConsumpType(string idCategoryConsumpType);
    Task<ApiResponse<string>> UpdateCategoryConsumpType(UpdateCategoryConsumpTypeRequest updateCategoryConsumpTypeRequest);
    Task<ApiResponse<CategoryConsumpTypeResponse>> GetCategoryConsumpType(string idCategoryConsumpType);
    /// <summary>
    /// Returns a ConsumpTypeResponse whose IdCategoryConsumpType links it to its category.
    /// </summary>
    Task<ApiResponse<ConsumpTypeResponse>> GetConsumpType(string idConsumptype);
    Task<ApiResponse<string>> CreateConsumpType(CreateConsumpTypeRequest createConsumpTypeRequest);
    Task<ApiResponse<string>> DeleteConsumpType(string idConsumpType);
    Task<ApiResponse<string>> UpdateConsumpType(UpdateConsumpTypeRequest updateConsumpTypeRequest);
}
