/*
 * Decides whether a value should be masked for the logged-in user by looking for a condition code
 * in the settings of the user's TTID.
 */
using System;
using System.Linq;
using Quantum.FrameWorkCore.CommonModels;
using Quantum.FrameWorkCore.UserSession;
using SCM.Contract.RoleManage.IService.Proxy;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class MaskValueSetting : SCM.Contract.ConvertValue.RoleManage.IMaskValueSetting
    {
        /// <summary>
        /// 是否要将值打码
        /// </summary>
        /// <param name="conditionCode"></param>
        /// <returns></returns>
        public bool IsMaskValue(string conditionCode)
        {
            if (UserContext.IsLogin())
            {
                DTO_LOGIN_USER_INFO userInfo = UserContext.GetLoginUser();
                var userSetting = UserInfoServiceProxy.GetInstance().GetUserSetting(userInfo.TTID);
                // CHARACTER_SECRET is a comma-separated list; with "Phone,,IdCard" and
                // conditionCode "phone", the empty entry is skipped and the case-insensitive match
                // gives true. A null setting or null field gives false.
                return userSetting?.CHARACTER_SECRET?.Split(',', StringSplitOptions.RemoveEmptyEntries)
                    .Any(x => x.Equals(conditionCode, StringComparison.OrdinalIgnoreCase)) ?? false;
            }
            return false;
        }
    }
}
