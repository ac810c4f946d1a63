/*
 * GetInstance returns an IWareHouseService obtained from RemoteProxy, requesting it again on every
 * call.
 */
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.Service.IService;

namespace SCM.Contract.RoleManage.IService.Proxy
{
    public class WareHouseServiceProxy
    {
        public static IWareHouseService GetInstance()
        {
            return RemoteProxy.GetInstance<IWareHouseService>();
        }


    }
}
