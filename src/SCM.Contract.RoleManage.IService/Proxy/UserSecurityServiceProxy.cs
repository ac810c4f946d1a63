/*
 * GetInstance asks RemoteProxy for an IUserSecurityService each time it is called and returns
 * whatever RemoteProxy gives.
 */
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.Service.IService;

namespace SCM.Contract.RoleManage.IService.Proxy
{
    public class UserSecurityServiceProxy
    {
        public static IUserSecurityService GetInstance()
        {
            return RemoteProxy.GetInstance<IUserSecurityService>();
        }
    }
}
