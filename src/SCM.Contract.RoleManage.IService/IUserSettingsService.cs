/*
 * Declares saving a user setting and reading one back by its setting ID string.
 */
using SCM.RoleManage.DTO;

namespace SCM.RoleManage.Service.IService
{
    public interface IUserSettingsService
    {
        UserSettingsEditDTO SaveUserSetting(UserSettingsEditDTO request);
        UserSettingsEditDTO GetUserSettingBySettingId(string settingId);
    }
}
