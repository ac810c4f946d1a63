/*
 * Returns fixed display-rule options for the WeChat customer view: "10" shows carrier information,
 * "20" shows tenant information and "30" shows neither; param is ignored.
 */
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.RoleManage;
using System.Collections.Generic;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertWechatCustomerShowRule : IConvertWechatCustomerShowRule
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return new Dictionary<string, string>()
            {
                { "10", "显示承运商信息" },
                { "20", "显示租户信息" },
                { "30", "以上均不显示" }
            };
        }
    }
}
