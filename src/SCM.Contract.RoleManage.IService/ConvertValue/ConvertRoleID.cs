/*
 * Lists the roles that the role service returns for the login user's TTID, mapping RoleID to
 * RoleName.
 */
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.RoleManage;
using SCM.Contract.RoleManage.IService.Proxy;
using System.Collections.Generic;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertRoleID : IConvertRoleID
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var userTTID = UserContext.GetLoginUser().TTID;
            var roleInfoList = RoleInfoServiceProxy.GetInstance().GetRoleInfoListByTTID(userTTID);
            var resData = new Dictionary<string, string>();
            foreach(var obj in roleInfoList)
            {
                // Only the first role seen for a RoleID is kept; later duplicates are skipped
                // rather than making Add throw.
                if(!resData.ContainsKey(obj.RoleID))
                    resData.Add(obj.RoleID, obj.RoleName);
            }
            return resData;
        }
    }
}
