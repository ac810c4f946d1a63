/*
 * Hands out the agreement service contract: each GetInstance call asks RemoteProxy for an
 * IAgreementService implementation.
 */
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.Service.IService;

namespace SCM.Contract.RoleManage.IService.Proxy
{
    public class AgreementServiceProxy
    {
        public static IAgreementService GetInstance()
        {
            return RemoteProxy.GetInstance<IAgreementService>();
        }
    }
}
