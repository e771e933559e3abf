#pragma warning disable

using AutoMapper;
using BLL.Common;
using BLL.Requests;
using BLL.Responses;
using BLL.Services.Constracts;
using DAL;
using DAL.Dtos;
using Diacritics.Extensions;
using Microsoft.Extensions.Logging;
using Repository.Repositories;
using System.Reflection;

namespace BLL.Services.Implementations
{
    /// <summary>
    /// Holds only the readonly dependencies assigned in the constructor and keeps no data between
    /// calls.
    /// </summary>
    public class StoreService : IStoreService
    {
        private readonly StoreRepository _repositoryStore;
        private readonly BranchStoreRepository _repositoryBranchStore;
        private readonly ProductRepositoy _repositoryProduct;
        private readonly CategoryProductRepository _repositoryCategoryProduct;
        /// <summary>
        /// Converts repository entities into the response types returned by every read method in
        /// this class.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly ILogger<StoreService> _logger;
        /// <summary>
        /// Used only to build the full address text from a ward id, in GetStoreById and
        /// GetBranchStore.
        /// </summary>
        private readonly ProvinceRepository _repositoryProvince;

        /// <summary>
        /// All seven dependencies arrive through the constructor and none is checked for null, so a
        /// missing one shows up only when a method first uses it.
        /// </summary>
        public StoreService(StoreRepository repositoryStore,
            BranchStoreRepository repositoryBranchStore,
            IMapper mapper, ILogger<StoreService> logger,
            ProductRepositoy repositoryProduct,
            CategoryProductRepository repositoryCategoryProduct,
            ProvinceRepository repositoryProvince)
        {
            _repositoryStore = repositoryStore;
            _repositoryBranchStore = repositoryBranchStore;
            _mapper = mapper;
            _logger = logger;
            _repositoryProduct = repositoryProduct;
            _repositoryCategoryProduct = repositoryCategoryProduct;
            _repositoryProvince = repositoryProvince;
        }

        #region Store
        /// <summary>
        /// GET STORE BY CITY
        /// </summary>
        public async Task<ApiResponse<List<StoreResponse>>> GetStoreByCity(string idCity)
        {
            try
            {
                // Besides SearchStores, this is the only repository call here that is awaited; the
                // list is mapped item by item with no address completion, unlike GetStoreById.
                var rps = await _repositoryStore.GetStoreByCity(idCity);

                return ApiResponse<List<StoreResponse>>.ApiResponseSuccess(_mapper.Map<List<StoreResponse>>(rps));
            }
            catch (Exception ex)
            {
                // Logs the local time, the type name that reflection reports for the running
                // method, and the exception message.
                _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                // Rethrows instead of returning ApiResponseFail, so the exception reaches the
                // caller through the returned task when it is awaited; no other method here does
                // this.
                throw;
            }
        }

        /// <summary>
        /// GET STORE BY ID
        /// </summary>
        public async Task<ApiResponse<StoreResponse>> GetStoreById(string idStore)
        {
            try
            {
                // The repository call is synchronous, so this method never yields and hands back
                // an already completed task.
                var rps = _repositoryStore.GetStoreById(idStore);
                // A null result ends early with a not-found failure, before the mapper or the
                // address lookup runs.
                if(rps == null) return ApiResponse<StoreResponse>.ApiResponseFail("Not found store");

                // The address is appended to the mapped response rather than to the entity, so the
                // entity's own text stays unchanged while its IdWard still drives the lookup.
                var response = _mapper.Map<StoreResponse>(rps);

                // For example an entity address "12 Le Loi" becomes "12 Le Loi, " followed by
                // whatever GetFullAddress returns for that ward.
                response.Address += ", " + _repositoryProvince.GetFullAddress(rps.IdWard);

                return ApiResponse<StoreResponse>.ApiResponseSuccess(response);
            }
            catch (Exception ex)
            {
                _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<StoreResponse>.ApiResponseFail(ex.Message);
            }
        }

        /// <summary>
        /// Searches by text, then narrows the list in memory with each optional filter in turn, so
        /// a store is kept only if it passes every filter that is present.
        /// </summary>
        public async Task<ApiResponse<SearchStoreResponse>> SearchStores(SearchStoreRequest searchStoreRequest)
        {
            try
            {
                // Loads the candidate list using the raw search text; every filter below only
                // removes items from this list.
                var rps = await _repositoryStore.SearchStores(searchStoreRequest.SearchText);

                // An empty ConsumpTypes list applies no consumption-type filter; a null list would
                // throw on Count and end in the catch as a failed response.
                if (searchStoreRequest.ConsumpTypes.Count != 0)
                {
                    rps = rps.Where(x => searchStoreRequest.ConsumpTypes.Contains(x.IdConsumpType)).ToList();
                }

                // Same rule for Districts: an empty list leaves the candidates untouched.
                if (searchStoreRequest.Districts.Count != 0)
                {
                    // Reads the district through each store's Ward, so that navigation must be
                    // loaded; one store with a null Ward throws, and the whole search fails.
                    rps = rps.Where(x => searchStoreRequest.Districts.Contains(x.Ward.IdDistrict)).ToList();
                }

                // IsDeal is nullable: null skips this filter, while true or false keeps only
                // stores whose IsDeal equals it exactly.
                if (searchStoreRequest.IsDeal != null)
                {
                    rps = rps.Where(x => x.IsDeal == searchStoreRequest.IsDeal).ToList();
                }

                // IsNullOrWhiteSpace on its own already covers null and empty, so text made only
                // of spaces skips the name filter as well.
                if (!(String.IsNullOrEmpty(searchStoreRequest.SearchText) || String.IsNullOrWhiteSpace(searchStoreRequest.SearchText)))
                {
                    // Both sides are lowercased and stripped of diacritics before a substring
                    // test, so searching "pho" matches a store named "Phở Bò", since that name
                    // becomes "pho bo"; a store with a null Name would throw here.
                    rps = rps.Where(x => x.Name.ToLower().RemoveDiacritics().Contains(searchStoreRequest.SearchText.ToLower().RemoveDiacritics())).ToList();
                }

                // The count is taken after all filters, so it equals the number of mapped stores
                // in the response, not the repository's unfiltered total.
                var response = new SearchStoreResponse(rps.Count, _mapper.Map<List<StoreResponse>>(rps));

                return ApiResponse<SearchStoreResponse>.ApiResponseSuccess(response);
            }
            catch (Exception ex)
            {
                // Logs with a fixed tag naming the service and method instead of the
                // reflection-based prefix used elsewhere.
                _logger.LogError($"[StoreService][SearchStores][Exception][{DateTime.Now}]: {ex.Message}");
                return ApiResponse<SearchStoreResponse>.ApiResponseFail(ex.Message);
            }
        }


        /// <summary>
        /// CREATE STORE
        /// </summary>
        public async Task<ApiResponse<string>> CreateStore(CreateStoreRequest createStoreRequest)
        {
            try
            {
                // Arguments are positional, so their order here has to match the repository's
                // parameter order exactly.
                bool result = _repositoryStore.CreateStore(
                                        createStoreRequest.Name,
                                        createStoreRequest.Image,
                                        createStoreRequest.OpenTime,
                                        createStoreRequest.CloseTime,
                                        createStoreRequest.Address,
                                        createStoreRequest.IsDeal,
                                        createStoreRequest.TagDeals,
                                        createStoreRequest.IdBranchStore,
                                        createStoreRequest.IdCollection,
                                        createStoreRequest.IdConsumpType,
                                        createStoreRequest.IdWard);

                // A false result becomes a failure with a fixed Vietnamese message, while a thrown
                // exception is handled below with its own message.
                if (!result) return ApiResponse<string>.ApiResponseFail("Không thể tạo cửa hàng ngay lúc này");

                return ApiResponse<string>.ApiResponseSuccess("Tạo thành công");
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                // The exception message is passed as both arguments of ApiResponseFail, whereas
                // the read methods pass it once.
                return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
            }
        }

        /// <summary>
        /// UPDATE STORE
        /// </summary>
        public async Task<ApiResponse<string>> UpdateStore(UpdateStoreRequest updateStoreRequest)
        {
            try
            {
                // Follows the CreateStore pattern, with the store Id placed first to select the
                // record; the repository's boolean chooses between the two messages below.
                bool result = _repositoryStore.UpdateStore(
                                        updateStoreRequest.Id,
                                        updateStoreRequest.Name,
                                        updateStoreRequest.Image, 
                                        updateStoreRequest.OpenTime,
                                        updateStoreRequest.CloseTime,
                                        updateStoreRequest.Address,
                                        updateStoreRequest.IsDeal,
                                        updateStoreRequest.TagDeals,
                                        updateStoreRequest.IdBranchStore,
                                        updateStoreRequest.IdCollection,
                                        updateStoreRequest.IdConsumpType,
                                        updateStoreRequest.IdWard);

                if (!result) return ApiResponse<string>.ApiResponseFail("Không thể cập nhật cửa hàng ngay lúc này");

                return ApiResponse<string>.ApiResponseSuccess("Cập nhật thành công");
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
            }
        }

        /// <summary>
        /// DELETE STORE
        /// </summary>
        public async Task<ApiResponse<string>> DeleteStore(string idStore)
        {
            try
            {
                // Deletion reports failure as false rather than as an exception, so callers must
                // check the response instead of relying on a throw.
                bool result = _repositoryStore.DeleteStore(idStore);

                if(!result) return ApiResponse<string>.ApiResponseFail("Không thể xóa cửa hàng ngay lúc này");

                return ApiResponse<string>.ApiResponseSuccess("Xóa thành công");
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
            }
        }

        #endregion

        #region Branch Store

        /// <summary>
        /// GET BRANCH STORE
        /// </summary>
        public async Task<ApiResponse<BranchStoreResponse>> GetBranchStore(string idBranchStore)
        {
            try
            {
                var rps = _repositoryBranchStore.GetBranchStoreById(idBranchStore);

                // A null branch store returns the not-found failure before any mapping or address
                // lookup.
                if (rps == null) return ApiResponse<BranchStoreResponse>.ApiResponseFail("Not found branch store");

                // Mapping has to happen before the loop, because the address completion edits the
                // mapped store responses, not the entities.
                var response = _mapper.Map<BranchStoreResponse>(rps);

                // Each store under the branch gets its full address appended, with one province
                // lookup per store; an empty list skips the loop, and a null Stores collection
                // throws and ends as a failed response.
                foreach (var item in response.Stores)
                {
                    item.Address += ", " + _repositoryProvince.GetFullAddress(item.IdWard);
                }

                return ApiResponse<BranchStoreResponse>.ApiResponseSuccess(response);
            }
            catch (Exception ex)
            {
                _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<BranchStoreResponse>.ApiResponseFail(ex.Message);
            }
        }

        /// <summary>
        /// GET BRANCH STORES
        /// </summary>
        public async Task<ApiResponse<List<BranchStoreResponse>>> GetBranchStores()
        {
            try
            {
                // Unlike GetBranchStore, the stores inside each mapped branch keep their addresses
                // exactly as mapped, with no province lookup.
                var rps = _repositoryBranchStore.GetBranchStores();

                return ApiResponse<List<BranchStoreResponse>>.ApiResponseSuccess(_mapper.Map<List<BranchStoreResponse>>(rps));
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<List<BranchStoreResponse>>.ApiResponseFail(ex.Message);
            }
        }

        /// <summary>
        /// UPDATE BRANCH STORE
        /// </summary>
        public async Task<ApiResponse<string>> UpdateBranchStore(UpdateBranchStoreRequest updateBranchStoreRequest)
        {
            try
            {
                // The repository call sits inside the condition; false yields the failure message,
                // and true falls through to success, the same as for stores.
                if (!_repositoryBranchStore.UpdateBranchStore(updateBranchStoreRequest.Id, updateBranchStoreRequest.Name, updateBranchStoreRequest.Image)) return ApiResponse<string>.ApiResponseFail("Không thể cập nhật chi nhánh ngay lúc này");

                return ApiResponse<string>.ApiResponseSuccess("Cập nhật thành công");
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
            }
        }

        /// <summary>
        /// CREATE BRANCH STORE
        /// </summary>
        public async Task<ApiResponse<string>> CreateBranchStore(CreateBranchStoreRequest createBranchStoreRequest)
        {
            try
            {
                // Only the name and image are passed, so a new branch starts with no stores
                // attached here.
                if (!_repositoryBranchStore.CreateBranchStore(createBranchStoreRequest.Name, createBranchStoreRequest.Image)) return ApiResponse<string>.ApiResponseFail("Không thể tạo chi nhánh ngay lúc này");

                return ApiResponse<string>.ApiResponseSuccess("Tạo thành công");
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
            }
        }

        /// <summary>
        /// DELETE BRANCH STORE
        /// </summary>
        public async Task<ApiResponse<string>> DeleteBranchStore(string idBranchStore)
        {
            try
            {
                // A false from the repository gives a failure response, and the caller gets no
                // exception.
                if (!_repositoryBranchStore.DeleteBranchStore(idBranchStore)) return ApiResponse<string>.ApiResponseFail("Không thể xóa chi nhánh ngay lúc này");

                return ApiResponse<string>.ApiResponseSuccess("Xóa thành công");
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
            }
        }

        #endregion

        #region Product

        public async Task<ApiResponse<ProductRepsonse>> GetProduct(string idProduct)
        {
            try
            {
                var product = _repositoryProduct.GetProductById(idProduct);

                // Null from the repository is reported as not found instead of being mapped.
                if (product == null) return ApiResponse<ProductRepsonse>.ApiResponseFail("Not found product");

                return ApiResponse<ProductRepsonse>.ApiResponseSuccess(_mapper.Map<ProductRepsonse>(product));
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<ProductRepsonse>.ApiResponseFail(ex.Message);
            }
        }

        public async Task<ApiResponse<List<ProductRepsonse>>> GetProductsByCategoryProduct(string idCategoryProduct)
        {
            try
            {
                // The repository's GetProduct is called with the category id, and its result is
                // mapped as a list of product responses.
                var products = _repositoryProduct.GetProduct(idCategoryProduct);

                return ApiResponse<List<ProductRepsonse>>.ApiResponseSuccess(_mapper.Map<List<ProductRepsonse>>(products));
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<List<ProductRepsonse>>.ApiResponseFail(ex.Message);
            }
        }

        public async Task<ApiResponse<List<ProductRepsonse>>> GetProducts()
        {
            try
            {
                // No filtering or paging happens in this layer; the whole repository result is
                // mapped.
                var products = _repositoryProduct.GetProducts();

                return ApiResponse<List<ProductRepsonse>>.ApiResponseSuccess(_mapper.Map<List<ProductRepsonse>>(products));
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<List<ProductRepsonse>>.ApiResponseFail(ex.Message);
            }
        }

        public async Task<ApiResponse<string>> CreateProduct(CreateProductRequest createProductRequest)
        {
            try
            {
                // A false from the repository gives a failure message that product create and
                // update share.
                if (!_repositoryProduct.CreateProduct(createProductRequest.Name, createProductRequest.Description, createProductRequest.Image, createProductRequest.Price, createProductRequest.IdCategoryProduct))
                    return ApiResponse<string>.ApiResponseFail("Không thể tạo ngay lúc này");

                return ApiResponse<string>.ApiResponseSuccess("Tạo thành công");
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
            }
        }

        public async Task<ApiResponse<string>> UpdateProduct(UpdateProductRequest updateProductRequest)
        {
            try
            {
                // The Id selects the product; the remaining fields follow the same order as in
                // CreateProduct.
                if (!_repositoryProduct.UpdateProduct(
                    updateProductRequest.Id, 
                    updateProductRequest.Name, 
                    updateProductRequest.Description, 
                    updateProductRequest.Image, 
                    updateProductRequest.Price, 
                    updateProductRequest.IdCategoryProduct))
                    return ApiResponse<string>.ApiResponseFail("Không thể tạo ngay lúc này");

                return ApiResponse<string>.ApiResponseSuccess("Tạo thành công");
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
            }
        }

        public async Task<ApiResponse<string>> DeleteProduct(string idProduct)
        {
            try
            {
                // Like the other deletes, success depends only on the boolean the repository
                // returns.
                if (!_repositoryProduct.DeleteProduct(idProduct))
                    return ApiResponse<string>.ApiResponseFail("Không thể xóa ngay lúc này");

                return ApiResponse<string>.ApiResponseSuccess("Xóa thành công");
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
            }
        }

        #endregion

        #region Category Product
        public async Task<ApiResponse<List<CategoryProductResponse>>> GetCategoriesProductByStore(string idStore)
        {
            try
            {
                // Passing the store id selects the one-argument overload; GetCategoriesProduct
                // below calls the parameterless one.
                var rps = _repositoryCategoryProduct.GetCategoriesProduct(idStore);

                return ApiResponse<List<CategoryProductResponse>>.ApiResponseSuccess(_mapper.Map<List<CategoryProductResponse>>(rps));
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<List<CategoryProductResponse>>.ApiResponseFail(ex.Message);
            }
        }

        public async Task<ApiResponse<string>> CreateCategoryProduct(CreateCategoryProductRequest createCategoryProductRequest)
        {
            try
            {
                // The new category is linked to a store through IdStore, which is passed straight
                // through without checks here.
                if (!_repositoryCategoryProduct.CreateCategoryProduct(createCategoryProductRequest.Title, createCategoryProductRequest.IdStore))
                    return ApiResponse<string>.ApiResponseFail("Không thể tạo ngay lúc này");

                return ApiResponse<string>.ApiResponseSuccess("Tạo thành công");
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
            }
        }


        public async Task<ApiResponse<string>> UpdateCategoryProduct(UpdateCategoryProductRequest updateCategoryProductRequest)
        {
            try
            {
                // Sends Id, Title and IdStore together, so the repository receives the store id on
                // every update.
                if (!_repositoryCategoryProduct.UpdateCategoryProduct(updateCategoryProductRequest.Id, updateCategoryProductRequest.Title, updateCategoryProductRequest.IdStore))
                    return ApiResponse<string>.ApiResponseFail("Không thể cập nhật ngay lúc này");

                return ApiResponse<string>.ApiResponseSuccess("Cập nhật thành công");
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
            }
        }

        public async Task<ApiResponse<string>> DeleteCategoryProduct(string idCategoryProduct)
        {
            try
            {
                // False from the repository is turned into a failure message rather than an
                // exception.
                if (!_repositoryCategoryProduct.DeleteCategoryProduct(idCategoryProduct))
                    return ApiResponse<string>.ApiResponseFail("Không thể xóa ngay lúc này");

                return ApiResponse<string>.ApiResponseSuccess("Xóa thành công");
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<string>.ApiResponseFail(ex.Message, ex.Message);
            }
        }


        public async Task<ApiResponse<List<CategoryProductResponse>>> GetCategoriesProduct()
        {
            try
            {
                // Uses the parameterless repository overload and maps its whole result.
                var rps = _repositoryCategoryProduct.GetCategoriesProduct();

                return ApiResponse<List<CategoryProductResponse>>.ApiResponseSuccess(_mapper.Map<List<CategoryProductResponse>>(rps));
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<List<CategoryProductResponse>>.ApiResponseFail(ex.Message);
            }
        }

        public async Task<ApiResponse<CategoryProductResponse>> GetCategoryProduct(string id)
        {
            try
            {
                // There is no not-found check here, unlike GetProduct and GetStoreById: whatever
                // the repository returns, including null, is mapped and reported as success.
                var rps = _repositoryCategoryProduct.GetCategoryProduct(id);

                return ApiResponse<CategoryProductResponse>.ApiResponseSuccess(_mapper.Map<CategoryProductResponse>(rps));
            }
            catch (Exception ex)
            {
            _logger.LogError($"|{DateTime.Now}|: {MethodBase.GetCurrentMethod().DeclaringType.FullName} - Exception error: {ex.Message}\n");
                return ApiResponse<CategoryProductResponse>.ApiResponseFail(ex.Message);
            }
        }
        #endregion
    }
}
