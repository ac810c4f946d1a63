// RoleManage common results that the contracts name.
namespace SCM.RoleManage.DTO.Common
{
    public class CreateAuthResult
    {
    }

    public class MakeLoginUserResult
    {
    }

    public class MapAccount
    {
    }

    public class VerifyAuthCodeResult
    {
    }
}
