/*
 * A static class whose single GetInstance method obtains an IUserSettingsService from RemoteProxy
 * on every call.
 */
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.Service.IService;

namespace SCM.Contract.RoleManage.IService.Proxy
{
    public static class UserSettingsServiceProxy
    {
        public static IUserSettingsService GetInstance()
        {
            return RemoteProxy.GetInstance<IUserSettingsService>();
        }

    }
}
