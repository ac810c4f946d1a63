/*
 * Declares one query that takes a query object and returns the published DSL entries of digital
 * workers available to a role.
 */
using System.Collections.Generic;
using SCM.RoleManage.DTO.DigitalWorkers;

namespace SCM.RoleManage.Service.IService
{
    public interface ITenantDigitalWorkerService
    {
        /// <summary>
        /// 获取角色另存为时可选的母版数字员工（is_published = 1）
        /// </summary>
        List<TenantDigitalWorkerPublishedDslResponse> GetPublishedDslByRole(TenantDigitalWorkerPublishedDslQuery query);
    }
}
