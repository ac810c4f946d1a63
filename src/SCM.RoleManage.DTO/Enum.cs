// RoleManage enumerations.
using System.Collections.Generic;

namespace SCM.RoleManage.DTO.Enum
{
    /// <summary>
    /// RoleManage modules: the SCM systems whose rights it manages (see SCMAppNameSpace).
    /// </summary>
    public static class EnumRoleManageModule
    {
        public static Dictionary<string, string> GetDict()
        {
            return new Dictionary<string, string>()
            {
                { "TMS", "TMS" },
                { "WMS", "WMS" },
                { "Mobile", "Mobile" },
                { "Message", "Message" }
            };
        }
    }
}
