/*
 * Offers create, read, update and delete operations for consumption-type categories and
 * consumption types by passing request fields to two repositories and wrapping each outcome in an
 * ApiResponse. Write operations get a bool from the repository and turn false into a failure
 * carrying a fixed message. Reads get a DTO, turn null into a not-found failure, and otherwise map
 * it with AutoMapper into a response type. Each method catches any exception, logs its message
 * with a timestamp, and returns a failure response instead of rethrowing.
 */
using AutoMapper;
using BLL.Common;
using BLL.Requests;
using BLL.Responses;
using BLL.Services.Constracts;
using DAL.Dtos;
using Microsoft.Extensions.Logging;
using Repository.Repositories;

namespace BLL.Services.Implementations;

public partial class ConsumpTypeService : IConsumpTypeService
{
    /// <summary>
    /// Written to only from the catch blocks, so successful calls and handled failures leave no log
    /// entry.
    /// </summary>
    private readonly ILogger<ConsumpTypeService> _logger;

    /// <summary>
    /// Serves the four category operations: create, delete, update and get.
    /// </summary>
    private readonly CategoryConsumpTypeRepository _repositoryCategoryConsumpType;
    /// <summary>
    /// Serves the four consumption-type operations, which mirror the category ones.
    /// </summary>
    private readonly ConsumpTypeRepository _repositoryConsumpType;
    /// <summary>
    /// Used only by the two get methods, to turn repository DTOs into response objects.
    /// </summary>
    private readonly IMapper _mapper;

    /// <summary>
    /// Stores the four dependencies as given, without checking them.
    /// </summary>
    public ConsumpTypeService(IMapper mapper, ILogger<ConsumpTypeService> logger,
        CategoryConsumpTypeRepository repositoryCategoryConsumpType, ConsumpTypeRepository repositoryConsumpType)
    {
        _mapper = mapper;
        _logger = logger;
        _repositoryCategoryConsumpType = repositoryCategoryConsumpType;
        _repositoryConsumpType = repositoryConsumpType;
    }

    public async Task<ApiResponse<string>> CreateCategoryConsumpType(
        CreateCategoryConsumpTypeRequest createCategoryConsumpTypeRequest)
    {
        try
        {
            // The repository reports success as true; Title and IdCity are passed on without any
            // checks in this method.
            if (!_repositoryCategoryConsumpType.CreateCategoryConsumpType(createCategoryConsumpTypeRequest.Title,
                    createCategoryConsumpTypeRequest.IdCity))
                return ApiResponse<string>.ApiResponseFail("Không thể tạo phân loại loại tiêu thụ ngay lúc này");
            return ApiResponse<string>.ApiResponseSuccess("Tạo thành công");
        }
        catch (Exception ex)
        {
            // Log format is the current local time between pipes, then the declaring type name,
            // then the exception message.
            _logger.LogError(
                $"|{DateTime.Now}|: {System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
            // The exception message is handed back to the caller, passed as both arguments.
            return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
        }
    }

    public async Task<ApiResponse<string>> DeleteCategoryConsumpType(string idCategoryConsumpType)
    {
        try
        {
            // The id goes to the repository unchecked, and a false result becomes a failure with a
            // fixed message.
            if (!_repositoryCategoryConsumpType.DeleteCategoryConsumpType(idCategoryConsumpType))
                return ApiResponse<string>.ApiResponseFail("Không thể xóa phân loại loại tiêu thụ ngay lúc này");
            return ApiResponse<string>.ApiResponseSuccess("Xóa thành công");
        }
        catch (Exception ex)
        {
            _logger.LogError(
                $"|{DateTime.Now}|: {System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
            return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
        }
    }

    public async Task<ApiResponse<string>> UpdateCategoryConsumpType(
        UpdateCategoryConsumpTypeRequest updateCategoryConsumpTypeRequest)
    {
        try
        {
            // Id selects the record, while Title and IdCity are passed together as its new values.
            if (!_repositoryCategoryConsumpType.UpdateCategoryConsumpType(updateCategoryConsumpTypeRequest.Id,
                    updateCategoryConsumpTypeRequest.Title, updateCategoryConsumpTypeRequest.IdCity))
                return ApiResponse<string>.ApiResponseFail("Không thể cập nhật phân loại loại tiêu thụ ngay lúc này");
            return ApiResponse<string>.ApiResponseSuccess("Cập nhật thành công");
        }
        catch (Exception ex)
        {
            _logger.LogError(
                $"|{DateTime.Now}|: {System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
            return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
        }
    }

    public async Task<ApiResponse<CategoryConsumpTypeResponse>> GetCategoryConsumpType(string idCategoryConsumpType)
    {
        try
        {
            // A null result is the only not-found signal, and the failure message echoes the raw
            // id.
            var categoryConsumpTypeDto = _repositoryCategoryConsumpType.GetCategoryConsumpType(idCategoryConsumpType);
            if (categoryConsumpTypeDto == null)
                return ApiResponse<CategoryConsumpTypeResponse>.ApiResponseFail("Not found category consump type by  id: " + idCategoryConsumpType);
            // The explicit generic arguments fix the mapping pair; if AutoMapper has no
            // configuration for it, Map throws and the catch below turns that into a failure.
            return ApiResponse<CategoryConsumpTypeResponse>.ApiResponseSuccess(_mapper.Map<DtoCategoryConsumpType, CategoryConsumpTypeResponse>(categoryConsumpTypeDto));
        }
        catch (Exception ex)
        {
            // Unlike the write methods, this log line omits the type name and the failure carries
            // the message only once.
            _logger.LogError($"|{DateTime.Now}|:  Exception error: {ex.Message}");
            return ApiResponse<CategoryConsumpTypeResponse>.ApiResponseFail(ex.Message) ;
        }
    }

    public async Task<ApiResponse<ConsumpTypeResponse>> GetConsumpType(string idConsumptype)
    {
        try
        {
            // Follows the same null-to-failure and map-on-success path as GetCategoryConsumpType.
            var consumpTypeDto = _repositoryConsumpType.GetConsumpType(idConsumptype);
            if (consumpTypeDto == null)
                return ApiResponse<ConsumpTypeResponse>.ApiResponseFail("Not found consump type by  id: " + idConsumptype);
            // Maps DtoConsumpType to ConsumpTypeResponse; a mapping error lands in the catch
            // below.
            return ApiResponse<ConsumpTypeResponse>.ApiResponseSuccess(_mapper.Map<DtoConsumpType, ConsumpTypeResponse>(consumpTypeDto));
        }
        catch (Exception ex)
        {
            _logger.LogError($"|{DateTime.Now}|:  Exception error: {ex.Message}");
            return ApiResponse<ConsumpTypeResponse>.ApiResponseFail(ex.Message) ;
        }
    }

    public async Task<ApiResponse<string>> CreateConsumpType(CreateConsumpTypeRequest createConsumpTypeRequest)
    {
        try
        {
            // IdCategoryConsumpType links the new consumption type to its category and goes
            // through unchecked.
            if (!_repositoryConsumpType.CreateConsumpType(createConsumpTypeRequest.Title,
                    createConsumpTypeRequest.IdCategoryConsumpType))
                return ApiResponse<string>.ApiResponseFail("Không thể tạo loại tiêu thụ ngay lúc này");
            return ApiResponse<string>.ApiResponseSuccess("Tạo thành công");
        }
        catch (Exception ex)
        {
            _logger.LogError(
                $"|{DateTime.Now}|: {System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
            return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
        }
    }

    public async Task<ApiResponse<string>> DeleteConsumpType(string idConsumpType)
    {
        try
        {
            // As with category deletion, any false result gets the same fixed failure message,
            // whatever the cause.
            if (!_repositoryConsumpType.DeleteConsumpType(idConsumpType))
                return ApiResponse<string>.ApiResponseFail("Không thể xóa loại tiêu thụ ngay lúc này");
            return ApiResponse<string>.ApiResponseSuccess("Xóa thành công");
        }
        catch (Exception ex)
        {
            _logger.LogError(
                $"|{DateTime.Now}|: {System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
            return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
        }
    }

    public async Task<ApiResponse<string>> UpdateConsumpType(UpdateConsumpTypeRequest updateConsumpTypeRequest)
    {
        try
        {
            // Id selects the record, while Title and IdCategoryConsumpType are passed together as
            // its new values.
            if (!_repositoryConsumpType.UpdateConsumpType(updateConsumpTypeRequest.Id, updateConsumpTypeRequest.Title,
                    updateConsumpTypeRequest.IdCategoryConsumpType))
                return ApiResponse<string>.ApiResponseFail("Không thể cập nhật loại tiêu thụ ngay lúc này");
            return ApiResponse<string>.ApiResponseSuccess("Cập nhật thành công");
        }
        catch (Exception ex)
        {
            _logger.LogError(
                $"|{DateTime.Now}|: {System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
            return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
        }
    }
}
