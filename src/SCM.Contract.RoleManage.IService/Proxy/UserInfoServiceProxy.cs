/*
 * A static class whose GetInstance fetches an IUserInfoService from RemoteProxy each time. The
 * converters and filters above reach user data through it.
 */
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.Service.IService;

namespace SCM.Contract.RoleManage.IService.Proxy
{
    public static class UserInfoServiceProxy
    {
        public static IUserInfoService GetInstance()
        {
            return RemoteProxy.GetInstance<IUserInfoService>();
        }


    }
}
