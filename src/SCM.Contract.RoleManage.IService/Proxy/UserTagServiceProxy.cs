/*
 * A static access point for the user tag service: GetInstance requests an IUserTagService from
 * RemoteProxy on each call.
 */
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.Service.IService;

namespace SCM.Contract.RoleManage.IService.Proxy
{
    public static class UserTagServiceProxy
    {
        public static IUserTagService GetInstance()
        {
            return RemoteProxy.GetInstance<IUserTagService>();
        }

    }
}
