/*
 * Gives static access to the domain service: GetInstance forwards each request to RemoteProxy for
 * an IDomainService.
 */
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.Service.IService;

namespace SCM.Contract.RoleManage.IService.Proxy
{
    public class DomainServiceProxy
    {
        public static IDomainService GetInstance()
        {
            return RemoteProxy.GetInstance<IDomainService>();
        }

    }
}
