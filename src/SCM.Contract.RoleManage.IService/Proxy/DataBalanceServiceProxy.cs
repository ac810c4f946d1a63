/*
 * Each GetInstance call asks RemoteProxy for an IDataBalanceService implementation, giving callers
 * one static entry point to it.
 */
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.Service.IService;

namespace SCM.Contract.RoleManage.IService.Proxy
{
    public class DataBalanceServiceProxy
    {
        public static IDataBalanceService GetInstance()
        {
            return RemoteProxy.GetInstance<IDataBalanceService>();
        }

    }
}
