/*
 * Store service contract in four groups: stores, branch stores, products and product categories.
 * Each group has a create, an update and a delete that answer with ApiResponse<string>, and reads
 * that answer with mapped responses. No operation returns a new id.
 */
using BLL.Common;
using BLL.Requests;
using BLL.Responses;

namespace BLL.Services.Constracts;

public interface IStoreService
{
    /// <summary>
    /// StoreRepository.GetStoreByCity matches a city through the store's ward and that ward's
    /// district.
    /// </summary>
    Task<ApiResponse<List<StoreResponse>>> GetStoreByCity(string idCity);
    Task<ApiResponse<StoreResponse>> GetStoreById(string idStore);
    /// <summary>
    /// The response holds a Total next to the list of stores.
    /// </summary>
    Task<ApiResponse<SearchStoreResponse>> SearchStores(SearchStoreRequest searchStoreRequest);
    Task<ApiResponse<string>> CreateStore(CreateStoreRequest createStoreRequest);
    Task<ApiResponse<string>> UpdateStore(UpdateStoreRequest updateStoreRequest);
    Task<ApiResponse<string>> DeleteStore(string idStore);

    Task<ApiResponse<BranchStoreResponse>> GetBranchStore(string idBranchStore);
    Task<ApiResponse<List<BranchStoreResponse>>> GetBranchStores();
    Task<ApiResponse<string>> UpdateBranchStore(UpdateBranchStoreRequest updateBranchStoreRequest);
    Task<ApiResponse<string>> CreateBranchStore(CreateBranchStoreRequest createBranchStoreRequest);
    Task<ApiResponse<string>> DeleteBranchStore(string idBranchStore);

    Task<ApiResponse<ProductRepsonse>> GetProduct(string idProduct);
    /// <summary>
    /// Takes a product category id, as ProductRepositoy.GetProduct does.
    /// </summary>
    Task<ApiResponse<List<ProductRepsonse>>> GetProductsByCategoryProduct(string idCategoryProduct);
    Task<ApiResponse<List<ProductRepsonse>>> GetProducts();
    Task<ApiResponse<string>> CreateProduct(CreateProductRequest createProductRequest);
    Task<ApiResponse<string>> UpdateProduct(UpdateProductRequest updateProductRequest);
    Task<ApiResponse<string>> DeleteProduct(string idProduct);

    /// <summary>
    /// CategoryProductRepository.GetCategoriesProduct can serve both this and the unfiltered
    /// GetCategoriesProduct below, by passing a store id or none.
    /// </summary>
    Task<ApiResponse<List<CategoryProductResponse>>> GetCategoriesProductByStore(string idStore);
    Task<ApiResponse<string>> CreateCategoryProduct(CreateCategoryProductRequest createCategoryProductRequest);
    Task<ApiResponse<string>> UpdateCategoryProduct(UpdateCategoryProductRequest updateCategoryProductRequest);
    Task<ApiResponse<string>> DeleteCategoryProduct(string idCategoryProduct);
    Task<ApiResponse<List<CategoryProductResponse>>> GetCategoriesProduct();
    Task<ApiResponse<CategoryProductResponse>> GetCategoryProduct(string id);
}
