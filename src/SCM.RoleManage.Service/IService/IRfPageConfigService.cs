using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.Framework.Core.StandardLib;
using SCM.RoleManage.DTO;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SCM.RoleManage.Service.IService
{
    /// <summary>
    /// Create, read, update, delete and import for RF page configuration. Only inserts return the
    /// stored list. Deletes take integer ids, while other services here use string ids.
    /// </summary>
    public interface IRfPageConfigService
    {
        /// <summary>
        ///  更新RF页面配置
        /// </summary>
        /// <param name="dtoRfPageConfigList">更新对象列表</param>
        void UpdateRfPageConfig(List<DTORfPageConfig> dtoRfPageConfigList);

        /// <summary>
        /// 插入RF页面配置
        /// </summary>
        /// <param name="dtoRfPageConfigList">插入对象列表</param>
        /// <returns>返回插入对象列表</returns>
        List<DTORfPageConfig> InsertRfPageConfig(List<DTORfPageConfig> dtoRfPageConfigList);

        /// <summary>
        /// 删除RF页面配置
        /// </summary>
        /// <param name="ids">需删除的记录ID列表</param>
        void DeleteRfPageConfig(List<int> ids);

        /// <summary>
        /// 查询RF页面配置表
        /// </summary>
        /// <param name="param">搜索条件</param>
        /// <returns>返回查询结果</returns>
        List<DTORfPageConfig> GetRfPageConfig(SearchParameters param);

        /// <summary>
        /// 导入保存RF页面配置
        /// </summary>
        /// <param name="importRfPageConfig">导入对象</param>
        void SaveRfPageConfig(ImportEditRfPageConfig importRfPageConfig);
    }
}
