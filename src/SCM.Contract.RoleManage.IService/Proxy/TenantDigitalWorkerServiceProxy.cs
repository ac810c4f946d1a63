/*
 * Gives one static way to reach ITenantDigitalWorkerService: every GetInstance call requests the
 * implementation from RemoteProxy.
 */
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.Service.IService;

namespace SCM.Contract.RoleManage.IService.Proxy
{
    public class TenantDigitalWorkerServiceProxy
    {
        public static ITenantDigitalWorkerService GetInstance()
        {
            return RemoteProxy.GetInstance<ITenantDigitalWorkerService>();
        }
    }
}
