/*
 * GetInstance returns the IRoleInfoService that RemoteProxy supplies, requesting it anew from
 * RemoteProxy on each call.
 */
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.Service.IService;

namespace SCM.Contract.RoleManage.IService.Proxy
{
    public class RoleInfoServiceProxy
    {

        public static IRoleInfoService GetInstance()
        {
            return RemoteProxy.GetInstance<IRoleInfoService>();
        }
    }
}
