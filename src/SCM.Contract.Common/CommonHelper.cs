// SCM common helpers.
using Quantum.FrameWorkCore.UserSession;
using SCM.RoleManage.DTO;

namespace SCM.Contract.Common
{
    public static class CommonHelper
    {
        /// <summary>
        /// The warehouse the login user is in now, or null when there is none or no one is signed in.
        /// </summary>
        public static WHConfigQueryDTO GetWHConfigQueryDTO()
        {
            var warehouse = UserContext.GetLoginUser()?.GetCurrentWmsWareHouse();
            if (warehouse == null)
            {
                return null;
            }
            return new WHConfigQueryDTO { WH_GID = warehouse.WH_GID, WH_ID = warehouse.WH_ID, WH_NAME = warehouse.WH_NAME };
        }
    }
}
