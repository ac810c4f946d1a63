/*
 * Maps the active warehouse configurations of the login user's TTID from WH_GID to WH_NAME,
 * reading them through a per-tenant cache. GetConvertDictionary first checks the cache. On a miss
 * it queries the service for up to 9999 rows with IS_ACTIVE "Y", sorted by WH_GID, and stores the
 * result for one day. It then builds the dictionary, or returns an empty one when no list is
 * available.
 */
using Quantum.FrameWorkCore.Cache;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.RoleManage;
using SCM.Contract.RoleManage.IService.Proxy;
using SCM.RoleManage.DTO;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertRoleManageWhConfig : IConvertRoleManageWhConfig
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var whconfigList = GetWhconfigsByCache();
            if (whconfigList == null)
            {
                var whSearch = new SearchParameters();
                whSearch.PageInfo.PageSize = 9999;
                whSearch.PageInfo.SortField = "WH_GID";
                whSearch.QueryModel.Items.Add(new ConditionItem { Field = "IS_ACTIVE", Method = QueryMethod.EqualTo, Value = "Y" });
                whSearch.QueryModel.Items.Add(new ConditionItem { Field = "TTID", Method = QueryMethod.EqualTo, Value = UserContext.GetLoginUser().TTID });

                whconfigList = UserInfoServiceProxy.GetInstance().GetWHConfigData(whSearch);
                SetWhconfigsCache(whconfigList);
            }
            if (whconfigList == null)
            {
                return new Dictionary<string, string>();
            }
            return whconfigList.ToDictionary(n => n.WH_GID, n => n.WH_NAME);
        }

        private string GetWhconfigsCacheKey()
        {
            // Example: TTID T1 gives the key "T1_WHConfigQueryDTOList", so each TTID has its own
            // cache entry.
            return UserContext.GetLoginUser().TTID + "_WHConfigQueryDTOList";
        }

        private List<WHConfigQueryDTO> GetWhconfigsByCache()
        {
           return CacheManager.GetCache().Get<List<WHConfigQueryDTO>>(GetWhconfigsCacheKey(), true);
        }

        private void SetWhconfigsCache(List<WHConfigQueryDTO> list)
        {
           // The expiry is an absolute moment one day from now in local time.
           CacheManager.GetCache().Set(GetWhconfigsCacheKey(), list, System.DateTime.Now.AddDays(1));
        }
    }
}
