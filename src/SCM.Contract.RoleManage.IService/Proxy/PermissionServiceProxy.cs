/*
 * A static class whose GetInstance obtains an IPermissionService from RemoteProxy on every call.
 */
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.Service.IService;

namespace SCM.Contract.RoleManage.IService.Proxy
{
    public static class PermissionServiceProxy
    { 
        public static IPermissionService GetInstance()
        {
            return RemoteProxy.GetInstance<IPermissionService>();
        }
    }
}
