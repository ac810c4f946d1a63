// RoleManage system settings that the contracts name.
namespace SCM.RoleManage.DTO.Sys
{
    public class SysSettingPrintQueryDTO
    {
    }
}
