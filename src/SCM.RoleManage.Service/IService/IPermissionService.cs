/*
 * Declares two permission lookups: an asynchronous yes/no check of one open-API permission for a
 * role and ttid, and a fetch of action-permission maps built from a check request.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Quantum.Framework.Core.StandardLib.ActionPermissonCheck;
using SCM.RoleManage.DTO;
using Quantum.Framework.Core.StandardLib.WCFEx.ToApi.Client.Attributes;


namespace SCM.RoleManage.Service.IService
{
    public interface IPermissionService
    {
        Task<bool> OpenApiPermissionCheck(string roleId, string openApiPermissionId, string ttid);

        /// <summary>
        /// The WcfApiLocalCache attribute lets the WCF-to-API client layer cache this result
        /// locally under the PermissionParameter policy with a TimeOut of 120.
        /// </summary>
        [WcfApiLocalCache(Policy = Quantum.Framework.Core.StandardLib.WCFEx.ToApi.Client.Attributes.WcfApiLocalCachePolicy.PermissionParameter, TimeOut = 120)]
        List<PermissionMapDTO> GetActionPermissionMap(PermissionCheckRequest param);
    }
}
