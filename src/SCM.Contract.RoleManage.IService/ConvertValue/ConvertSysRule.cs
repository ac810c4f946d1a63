using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.RoleManage;
using System.Collections.Generic;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertSysRule : IConvertSysRule
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // Fixed codes: "10" means enabled and "20" disabled. param is ignored.
            return new Dictionary<string, string>()
            {
                { "10", "开启" },
                { "20", "关闭" }
            };
        }
    }
}
