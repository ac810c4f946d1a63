/*
 * Returns a fixed map of plan status codes 10 to 40 to Chinese labels for open, in effect, paused
 * and voided; param is ignored.
 */
using System.Collections.Generic;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class DataInventroyPlanStatusConvert : SCM.Contract.ConvertValue.RoleManage.IConvertDataInventoryPlanStatus
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return new Dictionary<string, string>()
            {
                {"10", "开放" },
                {"20", "生效中" },
                {"30", "暂停中" },
                {"40", "作废" },
            };
        }
    }
}
