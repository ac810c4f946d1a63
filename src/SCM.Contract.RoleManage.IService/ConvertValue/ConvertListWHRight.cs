/*
 * Lists the warehouses the logged-in user has rights to, keyed by WH_GID with WH_NAME as text. It
 * gathers WH_GID values from GetListWHRight and keeps only those entries of GetListWmsWareHouses
 * whose WH_GID is among them.
 */
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.RoleManage;
using System.Linq;
using System.Collections.Generic;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertListWHRight : IConvertListWHRight
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            List<string> whIds = UserContext.GetLoginUser().GetListWHRight().Select(s => s.WH_GID).ToList();
            return UserContext.GetLoginUser().GetListWmsWareHouses().Where(w => whIds.Contains(w.WH_GID)).ToDictionary(t => t.WH_GID, v => v.WH_NAME);
        }
    }
}
