/*
 * Returns a fixed map of status codes 10 to 40 to Chinese labels for balancing, paused, balanced
 * and failed; param is ignored.
 */
using System.Collections.Generic;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class DataInventoryStatusConvert : SCM.Contract.ConvertValue.RoleManage.IDataInventoryStatusConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return new Dictionary<string, string>()
            {
                {"10", "结存中" },
                {"20", "暂停中" },
                {"30", "已结存" },
                {"40", "失败" },
            };
        }
    }
}
