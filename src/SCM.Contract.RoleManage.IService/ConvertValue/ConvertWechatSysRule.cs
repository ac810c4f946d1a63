/*
 * Returns a fixed map from two-digit codes to Chinese labels for user, customer, carrier, address,
 * shipping order and driver; param is ignored and a new dictionary is built on each call.
 */
using System.Collections.Generic;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertWechatSysRule : SCM.Contract.ConvertValue.RoleManage.IConvertWechatSysRule
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return new Dictionary<string, string>()
            {
                {"10", "用户" },
                {"20", "客户" },
                {"30", "承运商" },
                {"40", "地址" },
                {"50","发货订单"},
                {"60","司机"}
            };
        }
    }
}
