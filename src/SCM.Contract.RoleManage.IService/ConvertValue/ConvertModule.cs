/*
 * Returns the module options that EnumRoleManageModule.GetDict supplies and ignores param.
 */
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.RoleManage;
using SCM.RoleManage.DTO.Enum;
using System.Collections.Generic;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertModule : IConvertModule
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return EnumRoleManageModule.GetDict();
        }
    }
}
