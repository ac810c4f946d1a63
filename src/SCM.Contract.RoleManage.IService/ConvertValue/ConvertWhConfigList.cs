using System.Collections.Generic;
using Quantum.FrameWorkCore.CommonModels;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.RoleManage.IService.Proxy;
using SCM.RoleManage.DTO;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    /// <summary>
    /// 显示逻辑仓库名称
    /// </summary>
    public class ConvertWhConfigList : Contract.ConvertValue.RoleManage.IConvertWhConfigList
    {
        /// <summary>
        /// Collects distinct LOGIC_CODE values, each mapped to itself. This reads uncached on every
        /// call.
        /// </summary>
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            //获取仓库配置
            Dictionary<string, string> dicLogicCode = new Dictionary<string, string>();
            var whSearch = new SearchParameters();
            whSearch.PageInfo.PageSize = 9999;
            whSearch.PageInfo.SortField = "WH_GID";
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
                Value = UserContext.GetLoginUser().TTID
            });
            // When the user has a current WMS warehouse, only that WH_ID is queried; otherwise
            // every active warehouse of the TTID is.
            var currentWh = UserContext.GetLoginUser().GetCurrentWmsWareHouse();
            string currentWmsId = currentWh?.WH_ID;
            if (!string.IsNullOrEmpty(currentWmsId))
            {
                whSearch.QueryModel.Items.Add(new ConditionItem()
                {
                    Field = "WH_ID",
                    Method = QueryMethod.Equal,
                    Value = currentWmsId
                });
            }
            List<WHConfigQueryDTO> whconfigList = UserInfoServiceProxy.GetInstance().GetWHConfigData(whSearch);
            if (whconfigList != null && whconfigList.Count > 0)
            {
                foreach (var item in whconfigList)
                {
                    if (item.WhConfigList != null && item.WhConfigList.Count > 0)
                    {
                        item.WhConfigList.ForEach(d =>
                        {
                            // The same code under several warehouses is added once. A null
                            // LOGIC_CODE would throw in ContainsKey.
                            if (!dicLogicCode.ContainsKey(d.LOGIC_CODE))
                            {
                                dicLogicCode.Add(d.LOGIC_CODE, d.LOGIC_CODE);
                            }
                        });
                    }
                }
            }
            // Empty when no warehouses or logic codes come back.
            return dicLogicCode;
        }
    }
}
