/*
 * Declares read-only access to operation-log records: a search driven by dynamic SearchParameters
 * that returns query DTOs, a single-record fetch by string id for editing, and a batch lookup that
 * takes a list of ids.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using SCM.RoleManage.DTO;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;

namespace SCM.RoleManage.Service.IService
{
    public interface IOperationLogService
    {
        #region 查询页面类需求

        /// <summary>
        /// 操作日志查询
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        List<OperationLogQueryDTO> SearchOperationLogList(SearchParameters param);

        #endregion

        #region 增删改查页面类需求

        OperationLogEditDTO GetOperationLog(string id);

        #endregion

        #region 不做UI处理的方法

        List<OperationLogQueryDTO> GetOperationLogListByIdList(List<String> idList);

        #endregion
    }
}
