/*
 * Serves the framework's IAppUserLoginService by forwarding the user id to the remote user-info
 * service's LoginUser, passing null as its second argument.
 */
using SCM.RoleManage.Service.IService;
using SCM.Contract.RoleManage.IService.Proxy;
using Quantum.Framework;
using Quantum.FrameWorkCore.CommonModels;
using Quantum.Framework.DependencyManagements;

namespace SCM.Contract.RoleManage.IService
{
    public class AppUserLoginService : Quantum.Framework.IAppUserLoginService, IScoped
    {
        public DTO_LOGIN_USER_INFO GetLoginUser(string userId)
        {
            return UserInfoServiceProxy.GetInstance().LoginUser(userId, null);
        }
    }
}
