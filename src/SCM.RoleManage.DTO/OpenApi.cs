// RoleManage open API parameters and results that the contracts name.
namespace SCM.RoleManage.DTO.OpenApi
{
    public class CheckAgreementStatusParameter
    {
    }

    public class DTOOpenApi
    {
    }

    public class OpenApiVerfiyDTO
    {
    }

    public class OpenApiVerfiyResult
    {
    }
}
