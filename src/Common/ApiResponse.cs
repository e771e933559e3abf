namespace BLL.Common;

/// <summary>
/// What every service call returns: whether it succeeded, a message when it failed, and the data.
/// </summary>
public class ApiResponse<T>
{
    public bool IsSuccess { get; set; }
    public string Message { get; set; }
    public T Data { get; set; }

    public static ApiResponse<T> ApiResponseSuccess(T data)
    {
        return new ApiResponse<T> { IsSuccess = true, Data = data };
    }

    public static ApiResponse<T> ApiResponseFail(string message)
    {
        return new ApiResponse<T> { IsSuccess = false, Message = message };
    }

    public static ApiResponse<T> ApiResponseFail(string message, T data)
    {
        return new ApiResponse<T> { IsSuccess = false, Message = message, Data = data };
    }
}
