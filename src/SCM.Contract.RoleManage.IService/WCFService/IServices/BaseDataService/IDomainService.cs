/*
 * Declares the WCF contract for domain records per TTID, cross-domain module lookups, cleanup of
 * external-system permissions and the NC_ organization binding calls. Members carrying
 * OperationContract form the remote contract; GetDomainList has none, so WCF does not expose it.
 * Several lookups carry WcfApiLocalCache with a TimeOut and a policy, which is where caching of
 * their results is configured.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Quantum.Framework.Core.StandardLib.WCFEx.ToApi.Client.Attributes;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.ExceptionEx;
using SCM.RoleManage.DTO;
using SCM.RoleManage.DTO.Model;

namespace SCM.RoleManage.Service.IService
{
    /// <summary>
    /// ServiceContract with no explicit name or namespace, so WCF uses the interface name and its
    /// default namespace.
    /// </summary>
    [ServiceContract]
    public interface IDomainService
    {
        #region 域名相关

        /// <summary>
        /// Cached with TimeOut 60 under the DefaultSecond policy, unlike the 120 SpecialTime
        /// setting on the other cached lookups here.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(TimeOut = 60, Policy = WcfApiLocalCachePolicy.DefaultSecond)]
        List<DTOQueryDomain> GetAllDomain(string ttID);

        /// <summary>
        /// 参数三个关系是and
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        List<DTOQueryDomain> GetDomainList(SearchParameters search);

        /// <summary>
        /// 添加域名实体
        /// </summary>
        /// <param name="entities"></param>
        [OperationContract][FaultContract(typeof(UserFriendlyError))]
        void AddOneEntity(params DTOEditDomain[] entities);
        #endregion

        /// <summary>
        /// No FaultContract is declared here, unlike AddOneEntity, so UserFriendlyError is not a
        /// declared fault for this call.
        /// </summary>
        [OperationContract]
        void DeleteAboutDomainByTTID(string ttid);
        /// <summary>
        /// 删除外部系统相关的权限
        /// </summary>
        /// <param name="sysID">外部系统ID</param>
        /// <param name="ttids">授权企业ID</param>
        /// <param name="delExMenus">菜单</param>
        /// <param name="delExFunctions">菜单权限</param>
        [OperationContract]
        void DeleteAuthorityForExSys(string sysID, List<string> ttids, List<string> delExMenus, List<string> delExFunctions);

        /// <summary>
        /// 根据模块获取跨域域名
        /// </summary>
        /// <param name="moduleName"></param>
        /// <returns></returns>
        [OperationContract]
        [WcfApiLocalCache(TimeOut = 120, Policy = WcfApiLocalCachePolicy.SpecialTime)]
        List<string> GetStrideDomainByModule(string moduleName);

        /// <summary>
        /// 检查域名有效性
        /// </summary>
        /// <param name="ttId"></param>
        /// <param name="domainName"></param>
        /// <param name="parentDomainName"></param>
        /// <returns></returns>
        [OperationContract]
        bool CheckDomainValidity(string ttId = "", string domainName = "", string parentDomainName = "");

        /// <summary>
        /// Returns a map keyed by int and is cached with TimeOut 120 under SpecialTime, like
        /// GetStrideDomainByModule.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(TimeOut = 120, Policy = WcfApiLocalCachePolicy.SpecialTime)]
        Dictionary<int, string> GetParentDomainByUserDomain(string domainName);

        #region NC_组织信息相关业务

        /// <summary>
        /// 保存NC组织
        /// </summary>
        /// <param name="organizations"></param>
        [OperationContract]
        void NC_SaveOrganization(List<NC_OrganizationEditDTO> organizations);

        /// <summary>
        /// 获取组织信息
        /// </summary>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        [OperationContract]
        List<NC_OrganizationQueryDTO> NC_GetOrganizations(SearchParameters searchParameters);


        /// <summary>
        /// 绑定企业
        /// </summary>
        /// <param name="org_pk"></param>
        /// <param name="domainName"></param>
        /// <param name="ttid"></param>
        [OperationContract]
        void NC_BindOrganization(string org_pk, string domainName, string ttid);


        /// <summary>
        /// 解绑企业
        /// </summary>
        /// <param name="org_pk"></param>
        /// <param name="ttid"></param>
        [OperationContract]
        void NC_UnBindOrganization(string org_pk, string ttid);

        /// <summary>
        /// 获取绑定域名
        /// </summary>
        /// <param name="org_pk"></param>
        /// <param name="ttid"></param>
        /// <returns></returns>
        [OperationContract]
        string NC_GetBindedDomainName(string org_pk, string ttid);

        /// <summary>
        /// Takes many org_pk values but a single ttid, so one call covers only one TTID.
        /// </summary>
        [OperationContract]
        void NC_DeleteOrganization(List<string> org_pks, string ttid);

        /// <summary>
        /// Takes no TTID or other argument, so the result is not narrowed by caller input.
        /// </summary>
        [OperationContract]
        List<string> NC_GetBindedDomainNames();

        #endregion

        #region 转换显示使用
        /// <summary>
        /// 获取配置登录域名
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        Dictionary<string, string> GetUserChildDisplayDomainName();

        /// <summary>
        /// Returns a single DTOQueryDomain for one domain name and, unlike GetAllDomain, carries no
        /// cache attribute.
        /// </summary>
        [OperationContract]
        DTOQueryDomain GetDomain(string domainName);

        #endregion
    }
}
