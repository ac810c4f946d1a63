/*
 * Builds a lookup from warehouse key to warehouse name for the logged-in user's TTID, so stored
 * codes can be shown as text. The warehouse list is read from a cache first. On a miss it is
 * fetched through UserInfoServiceProxy and cached for one day. The cache key is per TTID and is
 * the same string that ConvertWHinfoAll and ConvertWhConfig use, so whichever class loads first
 * fills the list for all three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.UserSession;
using SCM.Contract.RoleManage.IService.Proxy;
using SCM.RoleManage.DTO;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using SCM.Contract.Common;
using Quantum.FrameWorkCore.Cache;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertWHinfo : SCM.Contract.ConvertValue.RoleManage.IConvertWHinfo
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var loginUser = UserContext.GetLoginUser();
            var whconfigList = GetWhconfigsByCache();
            if (whconfigList == null)
            {
                SearchParameters whSearch = new SearchParameters();
                whSearch.PageInfo.PageSize = 9999;
                whSearch.PageInfo.SortField = "SEQ_NO";
                whSearch.QueryModel.Items.Add(new ConditionItem()
                {
                    Field = "IS_ACTIVE",
                    Method = QueryMethod.Equal,
                    Value = "Y"
                });
                whSearch.QueryModel.Items.Add(new ConditionItem()
                {
                    Field = "TTID",
                    Method = QueryMethod.Equal,
                    Value = loginUser.TTID
                });
                whconfigList = UserInfoServiceProxy.GetInstance().GetWHConfigData(whSearch);
                SetWhconfigsCache(whconfigList);
            }

            // Reached when both the cache and the service gave null; callers get an empty map
            // rather than null.
            if (whconfigList == null)
            {
                return new Dictionary<string, string>();
            }
            // Only entries whose IS_THRIDPARTY is exactly "N" are kept, so null or lowercase
            // values are dropped as well.
            whconfigList = whconfigList.Where(n => n.IS_THRIDPARTY == "N").ToList();

            var whgconfig = CommonHelper.GetWHConfigQueryDTO();
            if (whgconfig != null)
            {
                // Removes every entry that shares the WH_GID of the config CommonHelper returns.
                whconfigList = whconfigList.Where(n => n.WH_GID != whgconfig.WH_GID).ToList();
            }

            var dic = new Dictionary<string, string>();

            // The match is exact and case-sensitive: "GID" keys the map by WH_GID, while "gid",
            // null or any other value keys it by WH_ID. A repeated key in the chosen field makes
            // ToDictionary throw.
            if (param == "GID")
            {
                dic = whconfigList.ToDictionary(n => n.WH_GID, n => n.WH_NAME);
            }
            else
            {
                dic = whconfigList.ToDictionary(n => n.WH_ID, n => n.WH_NAME);
            }

            return dic;
        }

        #region 将本类中使用的缓存专门设置为某一缓存空间，防止二次加载覆盖

        private string GetWhconfigsCacheKey()
        {
            var userInfo = UserContext.GetLoginUser();
            // For TTID "T01" the key is "T01_WHConfigQueryDTOList", so each TTID gets its own
            // cached list.
            return userInfo.TTID + "_WHConfigQueryDTOList";
        }

        private List<WHConfigQueryDTO> GetWhconfigsByCache()
        {
            return CacheManager.GetCache().Get<List<WHConfigQueryDTO>>(GetWhconfigsCacheKey(), true);
        }

        private void SetWhconfigsCache(List<WHConfigQueryDTO> list)
        {
            CacheManager.GetCache().Set(GetWhconfigsCacheKey(), list, DateTime.Now.AddDays(1));
        }
        #endregion
    }
}
