using AutoMapper;
using BLL.Responses;
using DAL;
using DAL.Dtos;

namespace BLL.Common;

/// <summary>
/// The maps the services use, from the data layer's DTOs and entities to the responses.
/// </summary>
public class MappingProfile : Profile
{
    public MappingProfile()
    {
        CreateMap<DtoCategoryConsumpType, CategoryConsumpTypeResponse>();
        CreateMap<DtoConsumpType, ConsumpTypeResponse>();
        CreateMap<Store, StoreResponse>();
        CreateMap<BranchStore, BranchStoreResponse>();
        CreateMap<Product, ProductRepsonse>();
        CreateMap<CategoryProduct, CategoryProductResponse>();
    }
}
