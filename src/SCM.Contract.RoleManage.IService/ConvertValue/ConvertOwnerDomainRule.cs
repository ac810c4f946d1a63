/*
 * Returns a fixed two-entry owner-domain rule list: "0" labelled user domain and "1" public
 * domain, in Chinese; param is ignored.
 */
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.RoleManage;
using System.Collections.Generic;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertOwnerDomainRule : IConvertOwnerDomainRule
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return new Dictionary<string, string>()
            {
                { "0", "用户域" },
                { "1", "公有域" }
            };
        }
    }
}
