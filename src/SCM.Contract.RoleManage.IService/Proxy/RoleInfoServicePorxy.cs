/*
 * Gives callers a remote client proxy for IRoleInfoService, created by the same RemoteProxy
 * factory that DomainServicePorxy uses.
 */
using Client = Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.Service.IService;

namespace SCM.Contract.RoleManage.IService.Proxy
{
    public class RoleInfoServicePorxy
    {
        public static IRoleInfoService GetInstance()
        {
            return Client.RemoteProxy.GetInstance<IRoleInfoService>();
        }
    }
}
