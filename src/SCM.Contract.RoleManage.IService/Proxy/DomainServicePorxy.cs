/*
 * Gives callers a remote client proxy for IDomainService, created by the RemoteProxy factory from
 * the WCF extension library.
 */
using Client = Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.Service.IService;

namespace SCM.Contract.RoleManage.IService.Proxy
{
    public class DomainServicePorxy
    {
        public static IDomainService GetInstance()
        {
            return Client.RemoteProxy.GetInstance<IDomainService>();
        }
    }
}
