// RoleManage service parameters that the contracts name.
namespace SCM.RoleManage.DTO.ServiceParameter
{
    public class UpdateEmailPasswordParameters
    {
    }

    public class UpdatePasswordParameters
    {
    }
}
