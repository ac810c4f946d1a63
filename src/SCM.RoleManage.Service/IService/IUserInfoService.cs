/*
 * Declares the WCF service contract for user accounts: user records, login and tenant switching,
 * role assignment, links between users and owners, customers, vendors, service providers,
 * warehouses and locations, plus domains, home pages, account bindings, OpenAPI keys and SSO
 * lookups. Only members marked OperationContract become remote operations; the unmarked ones stay
 * plain interface methods that only an in-process caller holding the implementation can reach.
 * Queries that take SearchParameters by ref get the implementation's changes to those parameters
 * back alongside the returned list. Some members also carry a local-cache attribute with a policy
 * and a TimeOut value, which this contract only declares.
 */
using Quantum.Framework.Core.StandardLib.WCFEx.ToApi.Client.Attributes;
using Quantum.FrameWorkCore.EFEx;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.RoleManage.DTO;
using SCM.RoleManage.DTO.Common;
using SCM.RoleManage.DTO.Model;
using SCM.RoleManage.DTO.OpenApi;
using SCM.RoleManage.DTO.Query;
using SCM.RoleManage.DTO.ServiceParameter;
using Quantum.FrameWorkCore.CommonModels;
using Quantum.FrameWorkCore.CommonModels.ApiRequest;
using Quantum.FrameWorkCore.BaseClass;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using SCM.RoleManage.DTO.Sys;

namespace SCM.RoleManage.Service.IService
{
	/// <summary>
	/// Registering string[] as a known type lets the serializer carry a string array where the
	/// declared type is object, as with the object returned by GetUserRfUpgradeSetting.
	/// </summary>
	[ServiceContract]
	[ServiceKnownType(typeof(string[]))]
	public interface IUserInfoService
	{
		#region 用户信息
		/// <summary>
		/// No input and no result. IsOneWay is not set, so even this void call makes the client
		/// wait for the reply, and any exception reaches the caller.
		/// </summary>
		[OperationContract]
		void Activate();

		/// <summary>
		/// 保存单个用详情
		/// </summary>
		/// <param name="entity">用户实体</param>
		/// <returns>操作影响行数</returns>
		[OperationContract]
		int AddOneEntity(DTOEditUserInfo entity);

		/// <summary>
		/// Unlike AddOneEntity, which returns a row count, this import save returns nothing, so the
		/// caller learns of failure only through an exception.
		/// </summary>
		[OperationContract]
		void SaveImportUser(DTOImportUserInfo entity);

		/// <summary>
		/// 搜索绑定查询角色
		/// </summary>
		/// <param name="searchParameters"></param>
		/// <returns></returns>
		[OperationContract]
		List<DTOQueryRoleInfo> GetQueryRoleModeList(ref SearchParameters searchParameters);

		/// <summary>
		/// 修改单个用户详情
		/// </summary>
		/// <param name="entity">用户实体</param>
		[OperationContract]
		void ModifyOneEntity(DTOEditUserInfo entity);

		/// <summary>
		/// 删除多个用户详情信息
		/// </summary>
		/// <param name="userInfoIds">用户明细集合</param>
		[OperationContract]
		void RemoveMoreEntity(List<int> userInfoIds);

		/// <summary>
		/// 获取单个用户详情信息
		/// </summary>
		/// <param name="userInfoId">用户ID</param>
		/// <returns>用户实体</returns>
		[OperationContract]
		DTOEditUserInfo GetUserInfo(int userInfoId);

		/// <summary>
		/// 根据邮箱获取单个用户详情信息
		/// </summary>
		/// <param name="email">用户邮箱</param>
		/// <returns></returns>
		[OperationContract]
		DTOEditUserInfo GetUserInfoByEmail(string email);

		/// <summary>
		/// 给用户设置新密码
		/// </summary>
		/// <param name="email"></param>
		/// <param name="password"></param>
		[OperationContract]
		void UpdateUserPass(string email, string password);

		/// <summary>
		/// 设置用户离职（无效状态）
		/// </summary>
		/// <param name="userInfoId">用户ID</param>
		[OperationContract]
		void SetUserDisable(int userInfoId);
		/// <summary>
		/// Same parameters as UpdateMobile below but without the binduser flag.
		/// </summary>
		[OperationContract]
		void GreaterMobile(int userid, string mobile);

		/// <summary>
		/// 修改登录手机
		/// </summary>
		/// <param name="userid"></param>
		/// <param name="mobile"></param>
		[OperationContract]
		void UpdateMobile(int userid, string mobile, bool binduser = false);

		/// <summary>
		/// 解绑登录手机
		/// </summary>
		/// <param name="userid"></param>
		[OperationContract]
		void RemoveBindMobile(int userid, bool binduser = false);

		/// <summary>
		/// 修改密码 登录中
		/// </summary>
		/// <param name="password"></param>
		/// <param name="oldPass"></param>
		[OperationContract]
		void UpdateUserPassWithLogin(string password, string oldPass, bool needOldPwd = true);

		/// <summary>
		/// 修改QQ
		/// </summary>
		/// <param name="qq"></param>
		[OperationContract]
		void UpdateUserQQWithLogin(string qq);

		/// <summary>
		/// 更新登录邮箱和密码
		/// </summary>
		/// <param name="request">邮箱地址和密码</param>
		[OperationContract]
		void UpdateEmailPassword(UpdateEmailPasswordParameters request);
		#endregion

		#region 用户查询信息

		/// <summary>
		/// 查询用户信息
		/// </summary>
		/// <param name="query">查询条件</param>
		/// <returns>用户详情集合</returns>
		[OperationContract]
		List<DTOQueryUserInfo> SeachPageEntity(ref SearchParameters query);

		/// <summary>
		/// 登录时查登录用户
		/// </summary>
		/// <param name="userID"></param>
		/// <param name="ttID"></param>
		/// <returns></returns>
		[OperationContract]
		DTO_LOGIN_USER_INFO LoginUser(string userID, string ttID);

		/// <summary>
		/// 核心服务中调用
		/// </summary>
		/// <param name="userID"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		[OperationContract]
		DTO_LOGIN_USER_INFO CheckLoginUser(string userID, string password);

		/// <summary>
		/// 登录时查登录用户 
		/// </summary>
		/// <param name="userId"></param>
		/// <returns></returns>
		DTO_LOGIN_USER_INFO GetTrustedLoginUser(string userId);

		/// <summary>
		/// 获取当前订阅最大可用容量
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		int GetMaxUserCount();

		/// <summary>
		/// 获取用户的所有权限
		/// </summary>
		/// <param name="loginUser"></param>
		/// <returns></returns>
		[OperationContract]
		UserAllRoleInfo GetUserRoleInfo(DTO_LOGIN_USER_INFO loginUser);

		/// <summary>
		/// 获取菜单项及功能
		/// </summary>
		/// <param name="loginUser"></param>
		/// <param name="sysid"></param>
		/// <returns></returns>
		[OperationContract]
		AppMenuFunction GetAppMenuFunction(DTO_LOGIN_USER_INFO loginUser, string sysid = "APP");

		/// <summary>
		/// 获取租户下的用户信息
		/// </summary>
		/// <param name="searchParameters"></param>
		/// <returns></returns>
		[OperationContract]
		List<DTOQueryUserInfo> GetUsers(ref SearchParameters searchParameters);

		/// <summary>
		/// 根据邮箱验证KEY获取用户信息
		/// </summary>
		/// <param name="searchParameters"></param>
		/// <returns></returns>
		[OperationContract]
		List<DTOEditUserInfo> GetUsersWithoutTenant(SearchParameters searchParameters);

		#endregion

		#region 用户角色

		/// <summary>
		/// isDef is a string flag that defaults to "N". C# optional values are applied at the call
		/// site by the compiler and are not part of the WCF message, so a proxy generated from the
		/// service metadata must pass the value itself. The same holds for every other default in
		/// this interface.
		/// </summary>
		[OperationContract]
		void SaveUserRole(string roleId, int userInfoId, string ttId, string isDef = "N");

		/// <summary>
		/// 获取用户角色信息
		/// </summary>
		/// <param name="userInfoId">用户Id</param>
		/// <param name="ttid">租户Id</param>
		/// <returns>用户角色查询DTO列表</returns>
		List<DTOQueryUserRole> GetUserRoleList(int userInfoId, string ttid = "");

		#endregion

		#region 用户配置
		/// <summary>
		/// 获取用户租户的所有系统角色
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		DTOEditUserInfo GetSysUserByTTID(string ttId);

		/// <summary>
		/// 获取用户配置信息
		/// </summary>
		/// <param name="ttId">租户Id</param>
		/// <param name="needAdd">是否提交</param>
		/// <returns>用户配置</returns>
		[OperationContractAttribute]
		[WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.GobalSetting, TimeOut = 900)]
		DTOUserSetting GetUserSetting(string ttId, bool needAdd = true);

		/// <summary>
		/// 获取用户rf升级配置
		/// </summary>
		/// <param name="ttId">租户Id</param>
		/// <returns>用户配置</returns>
		[OperationContract]
		object GetUserRfUpgradeSetting(string ttId);

		#endregion


		#region API 历史 

		/// <summary>
		/// 保存Api操作历史
		/// </summary>
		/// <param name="apiHistory"></param>
		[OperationContract]
		void SaveApiHistory(List<DTOApiHistoryMethod> apiHistory);

		#endregion

		/// <summary>
		/// 获取用户仓库配置数据
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		List<WHConfigQueryDTO> GetWHConfigData(SearchParameters searchParameters);

		/// <summary>
		/// Takes one owner GID per call; owners have no batch form, unlike customers below.
		/// </summary>
		[OperationContract]
		void DeleteOwnerUserRole(string OwnerGID);

        /// <summary>
        /// Single-customer form; BatchDeleteCustomerUserRole covers many GIDs in one round trip.
        /// </summary>
        [OperationContract]
        void DeleteCustomerUserRole(string CustomerGID);
        /// <summary>
        /// List form of DeleteCustomerUserRole; an empty list is passed through unchanged to the
        /// implementation.
        /// </summary>
        [OperationContract]
        void BatchDeleteCustomerUserRole(List<string> customerGIDs);

		/// <summary>
		/// Vendor counterpart of DeleteOwnerUserRole, keyed by a single vendor GID.
		/// </summary>
		[OperationContract]
		void DeleteVendorUserRole(string VendorGID);

		/// <summary>
		/// Service-provider counterpart of DeleteOwnerUserRole, again taking one GID per call.
		/// </summary>
		[OperationContract]
		void DeleteServiceproviderUserRole(string ServiceproviderGID);

		/// <summary>
		/// The operation-level known type names the list's element type for the serializer.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(DTO_WMS_WAREHOUSE_INFO))]
		List<DTO_WMS_WAREHOUSE_INFO> GetWmsWareHouses(string userID);

		/// <summary>
		/// Returns the same warehouse DTO type as GetWmsWareHouses. SearchParameters is passed by
		/// value here, so changes the service makes to it do not return to the caller.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(DTO_WMS_WAREHOUSE_INFO))]
		List<DTO_WMS_WAREHOUSE_INFO> GetUsersByWareHouse(SearchParameters searchParameters);

		/// <summary>
		/// Not marked OperationContract, so it is only callable in-process.
		/// </summary>
		List<DTOUserWareHouse> GetUsersRoleByWareHouse(SearchParameters searchParameters);


		#region 使用 apikey 切换租户
		/// <summary>
		/// No parameters and no OperationContract; it returns a user setting object rather than a
		/// login.
		/// </summary>
		DTOUserSetting UpdateApiKey();

		/// <summary>
		/// userID defaults to null, which is applied only at C# call sites. Results are tagged with
		/// the global-setting cache policy and TimeOut 120.
		/// </summary>
		[OperationContract]
		[WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.GobalSetting, TimeOut = 120)]
		DTO_LOGIN_USER_INFO LoginTenant(string ttid, string userID = null);
		#endregion

		#region 用户物流服务商权限
		/// <summary>
		/// Returns one string, whereas GetUserOwnerByUserInfoID below returns the full list of
		/// user_owner rows. The id is taken as a string here, while many other members use int.
		/// </summary>
		[OperationContract]
		string GetUserOwnerGIDByUserInfoID(string userinfoid);


		/// <summary>
		/// 根据UserINfoID获取货主
		/// </summary>
		/// <param name="userinfoid"></param>
		/// <returns></returns>
		[OperationContract]
		List<user_owner> GetUserOwnerByUserInfoID(string userinfoid);

		/// <summary>
		/// 根据客户 获取客户下的用户
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		List<DTOQueryUserInfo> GetUserInfoListByOwnerGid(string ownerGid);

		/// <summary>
		///根据userinfoid获取已分配仓库
		/// </summary>
		/// <param name="userinfoid"></param>
		/// <returns></returns>
		[OperationContract]

		List<user_warehouse> GetUserWHByUserInfoID(string userinfoid);


		/// <summary>
		///根据userinfoid获取已分配仓库
		/// </summary>
		/// <param name="searchParameters"></param>
		/// <returns></returns>
		List<user_warehouse> GetUserWH(SearchParameters searchParameters);

		/// <summary>
		/// 根据UserINfoID获取客户
		/// </summary>
		/// <param name="userinfoid"></param>
		/// <returns></returns>
		[OperationContract]
		List<user_customer> GetUserCustomerByUserInfoID(string userinfoid);

		/// <summary>
		/// 根据UserINfoID获取供应商
		/// </summary>
		/// <param name="userinfoid"></param>
		/// <returns></returns>
		[OperationContract]
		List<user_vendor> GetUserVendorByUserInfoID(string userinfoid);

		/// <summary>
		/// 根据UserINfoID获取运费公司
		/// </summary>
		/// <param name="userinfoid"></param>
		/// <returns></returns>
		[OperationContract]
		List<user_serviceprovider> GetUserServiceproviderByUserInfoID(string userinfoid);


		/// <summary>
		/// 根据UserINfoID获取客户
		/// </summary>
		/// <param name="userinfoid"></param>
		/// <returns></returns>
		[OperationContract]
		string GetUserCustomerGIDByUserInfoID(string userinfoid);

		/// <summary>
		/// 根据UserINfoID获取供应商
		/// </summary>
		/// <param name="userinfoid"></param>
		/// <returns></returns>
		[OperationContract]
		string GetUserVendorGIDByUserInfoID(string userinfoid);

		/// <summary>
		/// 根据UserINfoID获取运费公司
		/// </summary>
		/// <param name="userinfoid"></param>
		/// <returns></returns>
		[OperationContract]
		string GetUserServiceproviderGIDByUserInfoID(string userinfoid);
		#endregion

		#region 域
		/// <summary>
		/// 获取当前租户下域信息
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		[WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.Default, TimeOut = 60)]
		List<string> GetAllDomain(string domainName, string ttID);

		#endregion

		#region 操作权限校验
		/// <summary>
		/// isActive is passed as a string and applies to the whole list in one call.
		/// </summary>
		void SavePageValidate(List<DTOQueryPageValidate> pageValidates, string isActive);

		/// <summary>
		/// Takes no filter, so any scoping must come from the implementation's own context.
		/// </summary>
		List<DTOQueryPageValidate> GetPageValidate();

		/// <summary>
		/// Identifies one validation entry by tenant, action name and controller name.
		/// </summary>
		void UpdatePageValidate(string ttid, string actionName, string controller);
		#endregion

		#region 用户默认地点
		/// <summary>
		/// Identifies the location by both its id and its GID; isnew is a separate flag. Not a
		/// remote operation.
		/// </summary>
		void SetDefaultLocation(string userinfoid, string locatoinid, string locationgid, bool isnew);
		#endregion

		#region 系统设置 - 标签打印
		/// <summary>
		/// Keyed only by tenant id.
		/// </summary>
		[OperationContract]
		List<SysSettingPrintQueryDTO> GetSysSettingPrint(string ttid);
		#endregion

		/// <summary>
		/// Saves one relationship DTO; the query counterpart follows.
		/// </summary>
		[OperationContract]
		void SaveEmployeeRelationship(DTOEditEmployeeRelationship employeeRelationshipDTO);

		/// <summary>
		/// By-ref SearchParameters, so the implementation's changes to the parameters come back to
		/// the caller.
		/// </summary>
		[OperationContract]
		List<DTOQueryEmployeeRelationship> GetQueryEmployeeRelationshipList(ref SearchParameters searchParameters);

		/// <summary>
		/// Not a remote operation, unlike SetVendorUserOtherRight, which also takes a list of edit
		/// DTOs.
		/// </summary>
		void SetOwnerUserOtherRight(List<UserOwnerEditDTO> edits);

		/// <summary>
		/// Looks up relationships for many phone numbers within one tenant in a single call.
		/// </summary>
		[OperationContract]
		List<DTOQueryEmployeeRelationship> GetEmployeeRelationshipListByPhone(string ttid, List<string> phones);

		/// <summary>
		/// In-process only.
		/// </summary>
		void DelUserInfoLocation(string userinfoid);
		/// <summary>
		/// locgids and isdefault are single strings applied to every user in userids.
		/// </summary>
		[OperationContract]
		void SaveUserLocation(List<string> userids, string locgids, string isdefault);

		/// <summary>
		/// Unlike SaveUserRole, isDef has no default here, so every caller supplies it.
		/// </summary>
		[OperationContract]
		void SetDefaultUserRole(int userInfoId, string roleId, string isDef);

		/// <summary>
		/// Cached under the global-setting policy with TimeOut 120, the same as LoginTenant and
		/// GetUserByApiKey.
		/// </summary>
		[OperationContract]
		[WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.GobalSetting, TimeOut = 120)]
		List<DTOUserSetting> GetUserSettingList(SearchParameters searchParameters);

		/// <summary>
		/// 保存第三方授权登录信息
		/// </summary>
		/// <param name="partnerAuthorization">第三方授权信息</param>
		[OperationContract]
		string SaveTradePartnerAuthorization(TradePartnerAuthorization partnerAuthorization);

		/// <summary>
		/// Takes only the identifier, with no user parameter.
		/// </summary>
		[OperationContract]
		void BindUmengID(string umengID);

		/// <summary>
		/// Cached with the same policy and TimeOut as LoginTenant, and returns the same login DTO
		/// type.
		/// </summary>
		[OperationContract]
		[WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.GobalSetting, TimeOut = 120)]
		DTO_LOGIN_USER_INFO GetUserByApiKey(string apikey);

		#region IP白名单

		/// <summary>
		/// Takes the user id as a string, although most single-user members take an int.
		/// </summary>
		[OperationContract]
		List<string> GetUserIpList(string userInfoId);

		#endregion

		#region 创建用户相关
		/// <summary>
		/// 保存用户详情信息
		/// </summary>
		/// <param name="entity"></param>
		[OperationContract]
		void SaveUserInfo(DTOEditUserInfo entity, SaveAction saveAction);

		/// <summary>
		/// 保存用户详情信息(邮件注册)
		/// </summary>
		/// <param name="entity"></param>
		[OperationContract]
		void SaveUserInfoNoCheck(DTOEditUserInfo entity, SaveAction saveAction);

		/// <summary>
		/// 删除用户
		/// </summary>
		/// <param name="userIDs">用户登录ID集合</param>
		[OperationContract]
		void DeleteUser(List<string> userIDs);

		/// <summary>
		/// 根据用户登录ID获取用户实体信息
		/// </summary>
		/// <param name="userID">用户登录ID</param>
		/// <param name="isShowPwd">密码是否解密</param>
		/// <returns>用户请求实体</returns>
		[OperationContract]
		DTOEditUserInfo GetUserByID(string userID, bool isShowPwd = false);

		/// <summary>
		/// 删除用户角色信息
		/// </summary>
		/// <param name="userInfoId">用户ID</param>
		/// <param name="userRoleIds">角色集合</param>
		[OperationContract]
		void DeleteUserRole(int userInfoId, List<int> userRoleIds);
		#endregion

		#region DynamicSearch

		/// <summary>
		/// 查询租户下所有用户信息
		/// </summary>
		/// <param name="searchParameters">条件</param>
		/// <returns>用户详情实体集合</returns>
		[OperationContract]
		List<DTOQueryUserInfo> GetAllUsers(ref SearchParameters searchParameters);
		#endregion

		/// <summary>
		/// 保存导入用户客户信息
		/// </summary>
		/// <param name="userCustomerImport"></param>
		void SaveImportUserCustomerList(DTOUserCustomerImport userCustomerImport);

		#region 用户认证

		/// <summary>
		/// 根据租户获取用户对应的Api 凭证信息
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		List<DTOQueryApiKey> GetUserApi(string ttid);

		#endregion

		/// <summary>
		/// 更新MFA绑定信息
		/// </summary>
		/// <param name="userInfoID"></param>
		[OperationContract]
		void UpdateBindingMFA(int userInfoID);

		/// <summary>
		/// 批量导入用户相关物流商
		/// </summary>
		/// <param name="userServiceproviderImport"></param>
		[OperationContract]
		void SaveImportUserServiceproviderList(DTOUserServiceproviderImport userServiceproviderImport);

		#region 统计信息查询
		/// <summary>
		/// 根据租户获取租户下用户信息
		/// </summary>
		/// <param name="ttid"></param>
		/// <returns></returns>
		[OperationContract]
		List<DTOQueryUserInfo> GetUsersByTTID(string ttid, ref SearchParameters searchParameters);

		#endregion

		#region 密码管理

		/// <summary>
		/// 重新计算密码有效期
		/// </summary>
		/// <param name="userInfoId"></param>
		[OperationContract]
		void UpdateUserPassEffectiveDate(int userInfoId);

		#endregion

		#region 域

		/// <summary>
		/// 查询一级域及其子域
		/// </summary>
		/// <param name="ttid">租户id</param>
		/// <param name="searchParameters">条件</param>
		/// <returns>域集合</returns>
		[OperationContract]
		[WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.GobalSetting, TimeOut = 120)]
		List<DTOQueryDomain> GetDomain(string ttid, ref SearchParameters searchParameters);

		/// <summary>
		/// 查询多选域下拉集合
		/// </summary>
		/// <returns>多选域下拉集合</returns>
		[OperationContract]
		List<DTOQueryDomainName> GetDomainName();
		/// <summary>
		/// Carries the cache attribute but not OperationContract, so it is not exposed as a remote
		/// operation.
		/// </summary>
		[WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.GobalSetting, TimeOut = 120)]
		List<DTOQueryDomainName> GetDomainNameByIDs(string ttid, List<string> domainNames);

		#endregion

		/// <summary>
		/// A counterpart to GetUserByID, without the isShowPwd flag.
		/// </summary>
		[OperationContract]
		DTOEditUserInfo GetUserByUserID(string userId);

		#region 第三方账号绑定
		/// <summary>
		///  获取绑定状态
		/// </summary>
		/// <param name="app"></param>
		/// <param name="userId"></param>
		/// <returns></returns>
		[OperationContract]
		DTOUserInfoExtend GetUeBindInfo(string app, string userId);

		/// <summary>
		/// 获取绑定信息
		/// </summary>
		/// <param name="app"></param>
		/// <param name="userId"></param>
		/// <returns></returns>
		[OperationContract]
		DTOUserInfoExtend GetThirdPartyUserId(string app, string userId);

		/// <summary>
		/// 确认绑定信息
		/// </summary>
		/// <param name="ubInfo"></param>
		[OperationContract]
		DTOUserInfoExtend UeBindInfo(DTOUeBindInfo ubInfo);
		#endregion


		#region 菜单功能域
		/// <summary>
		/// Returns domain entities, whereas GetAllDomain returns plain strings.
		/// </summary>
		[OperationContract]
		List<domain> GetAllDomainModel(string ttID);
		#endregion

		/// <summary>
		/// The four-string Tuple is serialized as Item1 to Item4, so callers read the values by
		/// position. Both string parameters default to empty.
		/// </summary>
		[OperationContract]
		Tuple<string, string, string, string> GetHomePageInfo(bool is_full_search, string _udf_type = "", string _udf_man = "");

		/// <summary>
		/// Takes six strings and no typed DTO; argument order alone tells them apart.
		/// </summary>
		[OperationContract]
		void SaveHomePage(string sysid, string udf_type, string udf_url, string udfman, string ttid, string from);

		/// <summary>
		/// By-ref query; updated parameters travel back with the result list.
		/// </summary>
		[OperationContract]
		List<UserHomePageMenuDTO> GetUserHomePageDtoByQuery(ref SearchParameters searchParameters);

		/// <summary>
		/// Identified by tenant, type and user strings, matching the udf names used by
		/// SaveHomePage.
		/// </summary>
		[OperationContract]
		void ResetUdfHomePage(string ttid, string udftype, string udfman);

		#region 分配
		/// <summary>
		/// Returns a flag and a list of strings together in one Tuple.
		/// </summary>
		[OperationContract]
		Tuple<bool, List<string>> IsHaveBindUser(int userinfoid);
		#endregion
		#region 
		/// <summary>
		/// Takes the new password directly with no old-password argument, unlike
		/// UpdateUserPassWithLogin.
		/// </summary>
		[OperationContract]
		void UpdateUserPassByUserinfoID(int userinfoid, string pwd);

		#region 设置用户多租户权限
		/// <summary>
		/// 设置用户物流服务商权限
		/// </summary>
		/// <param name="user"></param>
		[OperationContract]
		string SetLoginUserOtherRight(DTO_LOGIN_USER_INFO user);

		#endregion
		#endregion

		/// <summary>
		/// GIDs and ids arrive as single strings, not lists, and are applied to every user in
		/// userids.
		/// </summary>
		[OperationContract]
		void SetCustomUserOtherRight(List<string> userids, string customerGids, string customerIds, string domainNames, string isdefault);


		/// <summary>
		/// 设置服务商账户权限
		/// </summary>
		/// <param name="userids"></param>
		/// <param name="serviceProviderIds"></param>
		/// <param name="domainNames"></param>
		/// <param name="isdefault"></param>
		[OperationContract]
		void SetServiceProviderUserOtherRight(List<string> userids, string serviceProviderGids, string serviceProviderIds, string domainNames, string isdefault);


		/// <summary>
		/// Takes typed edit DTOs, while the customer and service-provider counterparts take flat
		/// strings.
		/// </summary>
		[OperationContract]
		void SetVendorUserOtherRight(List<UserVendorEditDTO> userVendorList);

		#region 个性化设置
		/// <summary>
		/// Keyed by user id and fondKey; the save counterpart carries both inside its DTO.
		/// </summary>
		[OperationContract]
		DTOUserInfoFond GetUserInfoFond(string userID, string fondKey);

		/// <summary>
		/// Saves the whole DTO; the get counterpart is keyed by user id and fondKey.
		/// </summary>
		[OperationContract]
		void SaveUserInfoFond(DTOUserInfoFond userinfofond);
		#endregion
		#region 查询角色  做权限控制

		/// <summary>
		/// 查询角色根据当前用户必须带租户ID
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		List<DTOQueryRoleInfo> GetRoleByCurrentUser();
		#endregion

		/// <summary>
		/// Writes one log DTO per call; GetUserLog below reads logs back.
		/// </summary>
		[OperationContract]
		void AddUserLog(DTOUserLog logDto);

		#region 编辑用户信息
		/// <summary>
		/// 更编辑用户信息
		/// </summary>
		[OperationContract]
		void EditUserInfo(DTOEditUserInfo_TELDEFEN editUserInfo);
		#endregion


		/// <summary>
		/// In-process only, filtered by SearchParameters passed by value.
		/// </summary>
		List<VUserRoleWHListDTO> GetUserRoleWhList(SearchParameters search);

        #region 用户地址管理
        /// <summary>
        /// Updates many UDF rows in one call.
        /// </summary>
        [OperationContract]
        void UpdateUserUDF(List<DTOUserUDFDTO> userUDF);
        #endregion
        #region 用户温控管理
        /// <summary>
        /// No parameters, so the set of customers must come from the implementation's context.
        /// </summary>
        [OperationContract]
        List<string> GetCustomerByUDFUser();
        #endregion

		/// <summary>
		/// In-process only; gids is a single string, not a list.
		/// </summary>
		void UpdateUserDomain(string gids, string domain);
        #region 按范围查询账户
        /// <summary>
        /// Finds accounts for many service-provider GIDs in one call.
        /// </summary>
        [OperationContract]
        List<DTOQueryUserInfo> GetUserBySpGid(List<string> spgids);
        #endregion

        #region 通用登录
        /// <summary>
        /// Returns an int, like AddOneEntity, from the same DTOEditUserInfo input.
        /// </summary>
        [OperationContract]
        int RegisterUser(DTOEditUserInfo entity);
		#endregion

		#region 新用户授权，需要指定仓库
		
		/// <summary>
		/// 仓库授权
		/// </summary>
		/// <param name="whGids"></param>
		/// <param name="userInfoId"></param>
		[OperationContract]
		void WHAuthorized(List<string> whGids, string userInfoId);

		/// <summary>
		/// The owner DTO type comes from a different namespace and is fully qualified here. Outcome
		/// is reported in an ApiResult&lt;string&gt; rather than through a void return.
		/// </summary>
		[OperationContract]
		ApiResult<string> UpdateUserIdentity(int userInfoId, string userIdentity, string roleId, SCM.Configration.DTO.Edit.OwnerEditDTO ownerEditDTO);
		#endregion

		#region 用户编辑 设置用户身份
		/// <summary>
		/// Takes the user id as a string, and the warehouse edits as a list, and reports its
		/// outcome in an ApiResult.
		/// </summary>
		[OperationContract]
		ApiResult<string> UpdateUserWarehouse(string userInfoId, List<UserWarehouseEditDTO> userWarehouseList);
		#endregion

		/// <summary>
		/// No input; the value is wrapped in ApiResult&lt;string&gt;.
		/// </summary>
		[OperationContract]
		ApiResult<string> GetDetfaultOwnerRoleId();

		#region 租户登录配置
		/// <summary>
		/// Keyed only by tenant id.
		/// </summary>
		[OperationContract]
		List<DTOQueryLoginConfig> GetLoginConfigList(string ttid);

		/// <summary>
		/// In-process only. Unlike GetUserRoleInfo, it takes a numeric user id and a tenant id
		/// instead of a whole login DTO.
		/// </summary>
		UserAllRoleInfo GetUserRoleInfoForLogin(int userId, string ttid);



		/// <summary>
		/// Takes only a tenant id and returns nothing.
		/// </summary>
		[OperationContract]
		void RemoveCacheHackLoginSysUser(string ttid);
		#endregion

		#region 用户地点
		/// <summary>
		/// 根据参数查询用户地点
		/// </summary>
		/// <param name="seachParameters"></param>
		/// <returns></returns>
		[OperationContract]
		List<DTOQueryUserLocation> GetUserLocation(SearchParameters seachParameters);
		#endregion

		#region 编辑用户简单信息
		/// <summary>
		/// 编辑用户简单信息
		/// </summary>
		/// <param name="entity"></param>
		[OperationContract]
		void UpdateUserSimpleInfo(DTOEditUserSimpleInfo entity);
		#endregion

		#region 根据RoleIDList获取UserInfoList
		/// <summary>
		/// Takes many role ids at once and returns a single combined user list.
		/// </summary>
		[OperationContract]
		List<DTOQueryUserInfo> GetUserInfoListByRoleIDList(List<string> roleIdList);
		#endregion

		#region 客户登录
		/// <summary>
		/// Returns the same login DTO type as LoginTenant, keyed by tenant and customer GID.
		/// </summary>
		[OperationContract]
		DTO_LOGIN_USER_INFO LoginCustomer(string ttid, string customerGID);
		#endregion

		#region 物流服务商登录
		/// <summary>
		/// Service-provider counterpart of LoginCustomer.
		/// </summary>
		[OperationContract]
		DTO_LOGIN_USER_INFO LoginServiceProvider(string ttid, string serviceProviderGID);
		#endregion

		#region 绑定客户和物流服务商
		/// <summary>
		/// Both lists are given in one call, so a caller can bind customers, service providers or
		/// both.
		/// </summary>
		[OperationContract]
		void CustomerOrSpBindingUser(string userId, List<string> customerIdList, List<string> serviceProviderIdList);

		/// <summary>
		/// In-process only; it takes the whole user DTO being saved.
		/// </summary>
		void SetCustomerAuthOnSaveUser(DTOEditUserInfo dtoUser);

		/// <summary>
		/// In-process only; service-provider counterpart of SetCustomerAuthOnSaveUser.
		/// </summary>
		void SetServiceProviderAuthOnSaveUser(DTOEditUserInfo dtoUser);
		#endregion

		#region 获取租户配置的SSO
		/// <summary>
		/// 获取租户配置的SSO
		/// </summary>
		/// <param name="ttid"></param>
		/// <param name="ssotype"></param>
		/// <returns></returns>
		string GetSSOSettingString(string ttid, string ssotype);
		#endregion

		#region 迁移代码
		/// <summary>
		/// ApiAuthorizationList
		/// </summary>
		/// <param name="searchParameters"></param>
		/// <returns></returns>
		[OperationContract]
		List<ApiAuthorizationQueryDTO> GetApiAuthorizationQueryDto(SearchParameters searchParameters);

		/// <summary>
		/// 获取API白名单
		/// </summary>
		/// <param name="searchParameters"></param>
		/// <returns></returns>
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.GobalSetting, TimeOut = 300)]
        List<ApiWhiteListQueryDTO> GetApiWhiteList(SearchParameters searchParameters);

        /// <summary>
        /// This member and the ones down to AddUserVendors lack OperationContract, so only
        /// in-process callers reach them.
        /// </summary>
        List<UserCustomerQueryDTO> GetUserCustomerPageList(SearchParameters searchParameters);

		/// <summary>
		/// Takes customer GIDs only, with no user id, unlike DeleteUserCustomerList.
		/// </summary>
		void DeleteUserCustomer(List<string> customerGIDs);

        /// <summary>
        /// SearchParameters is passed by value, so no updated parameters come back.
        /// </summary>
        List<UserServiceProviderQueryDTO> GetUserServiceProviderList(SearchParameters searchParameters);

		/// <summary>
		/// Scoped to one user, whose id is taken as a string, plus a list of GIDs.
		/// </summary>
		void DeleteUserServiceProviderList(string userInfoid, List<string> spGidList);
        #region 删除用户客户
        /// <summary>
        /// Mirrors DeleteUserServiceProviderList for customers.
        /// </summary>
        void DeleteUserCustomerList(string userInfoid, List<string> customerGidList);
        #endregion 

        #region 获取用户仓库地点
        /// <summary>
        /// 根据参数查询用户地点
        /// </summary>
        /// <param name="seachParameters"></param>
        /// <returns></returns>
		List<DTOQueryUserLocation> GetUserLocationList(SearchParameters seachParameters);
		#endregion

		#region 删除用户地点
		/// <summary>
		/// Mirrors the other per-user removals, here for locations.
		/// </summary>
		void DeleteUserLocationList(string userInfoid, List<string> locationGidList);


		#endregion
		/// <summary>
		/// Add counterpart of DeleteUserCustomerList, with the same parameter shape.
		/// </summary>
		void AddUserCustomer(string userInfoid, List<string> customerGidList);

		/// <summary>
		/// Add counterpart of DeleteUserServiceProviderList.
		/// </summary>
		void AddUserUserServiceProvider(string userInfoid, List<string> spGidList);

		/// <summary>
		/// Add counterpart of DeleteUserLocationList.
		/// </summary>
		void AddUserLocation(string userInfoid, List<string> locationGidList);

		/// <summary>
		/// Same shape as the other per-user adds, here for vendor GIDs.
		/// </summary>
		void AddUserVendors(string userInfoId, List<string> vendorGIDs);

		/// <summary>
		/// 获取地图账号信息
		/// </summary>
		/// <param name="ttid">租户ID</param>
		/// <returns>地图账号信息</returns>
        [WcfApiLocalCache(Policy = WcfApiLocalCachePolicy.GobalSetting, TimeOut = 900)]
        MapAccount GetMapAccount(string ttid);

		/// <summary>
		/// Sets one isActive string on every key in listKey.
		/// </summary>
		void UpdateUserInfoIsActive(List<string> listKey, string isActive);
		#region 用户日志查询
		/// <summary>
		/// 获取用户日志
		/// </summary>
		/// <param name="seachParameters"></param>
		/// <returns></returns>
		List<DTOUserLog> GetUserLog(SearchParameters seachParameters);
		#endregion

		#region 客户工作台授权
		/// <summary>
		/// 订阅、充值重新授权客户的数量
		/// </summary>
		/// <param name="userinfoid"></param>
		/// <param name="customerGids"></param>
		void CustomerAuthorized(string userinfoid, List<string> customerGids);
		#endregion

		#region 重置密码
		/// <summary>
		/// 重置密码
		/// </summary>
		/// <param name="resetPassParameters"></param>
		void ResetUserPass(UpdatePasswordParameters resetPassParameters);
		#endregion

		#region 谷歌验证
		/// <summary>
		/// Input is a string dictionary wrapped in Args; the keys it expects are not defined in
		/// this contract.
		/// </summary>
		VerifyAuthCodeResult VerifyAuthCode(Args<Dictionary<string, string>> args);

		/// <summary>
		/// Uses the same wrapped dictionary input as VerifyAuthCode and returns its own result
		/// type.
		/// </summary>
		CreateAuthResult CreateAuth(Args<Dictionary<string, string>> args);
		/// <summary>
		/// Works on a list of user ids, so many accounts are cleared in one call.
		/// </summary>
		void ClearGoogleAuth(List<string> userIds);
		#endregion
		#region 用户登录多账户
		/// <summary>
		/// 刷新用户关联
		/// </summary>
		/// <param name="userBindings"></param>
		void RefreshUserBindings(List<DTOQueryUserBinding> userBindings);

		/// <summary>
		/// Takes the current binding list along with the user and tenant to remove.
		/// </summary>
		void RemoveUserBindingByUser(List<DTOQueryUserBinding> userBindings, string removeUserId, string removeTtid);

		/// <summary>
		/// Identified by a guid plus the current host URL.
		/// </summary>
		void RemoveUserBinding(string guid, string currHostUrl);

		/// <summary>
		/// Builds a string from one binding entry; it is in-process only.
		/// </summary>
		string GetSsidToSwitchUser(DTOQueryUserBinding ub);

		/// <summary>
		/// Remote read of the bindings for one user within a tenant.
		/// </summary>
		[OperationContract]
		List<DTOQueryUserBinding> GetUserBindings(string ttID, string userID);

		/// <summary>
		/// Receives the password as a plain string parameter, along with the current and target
		/// host URLs.
		/// </summary>
		[OperationContract]
		void SaveUserBinding(string currHostUrl, string userID, string userPass, string hostUrl);
		#endregion

		/// <summary>
		/// In-process only; it takes a verification DTO and returns a dedicated result type.
		/// </summary>
		OpenApiVerfiyResult VerfiyUserByOpenApi(OpenApiVerfiyDTO verfiy);

		#region OpenApi
		/// <summary>
		/// Looked up by numeric user id; the next member finds the same DTO by app key.
		/// </summary>
		DTOOpenApi GetUserOpenApi(int userinfoId);

		/// <summary>
		/// Returns the same DTO as GetUserOpenApi, but found by app key.
		/// </summary>
		DTOOpenApi GetUserOpenApiByAppKey(string appKey);

		/// <summary>
		/// The two independent flags, code and secret, are passed alongside the user id, and the
		/// updated DTO is returned.
		/// </summary>
		DTOOpenApi ResetUserOpenApi(int userinfoId, bool code, bool secret);
		#endregion

		#region  用户登录状态管理接口

		/// <summary>
		/// 通过账号密码登录
		/// </summary>
		/// <param name="userid"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		MakeLoginUserResult UserLoginByPassword(string userid, string password, string IpAddress);


		/// <summary>
		/// 执行用户登录检查，登录权限检查
		/// </summary>
		/// <param name="loginUser"></param>
		/// <param name="IpAddress"></param>
		/// <returns></returns>
		MakeLoginUserResult CheckUserRight(DTO_LOGIN_USER_INFO loginUser, string IpAddress);

		/// <summary>
		/// 判断用户的 可分配货主
		///分配货主的时候用
		/// </summary>
		/// <param name="loginUser"></param>
		/// <returns></returns>
		List<OWNER_RIGHT> GetUserOwnerRight(DTO_LOGIN_USER_INFO loginUser);

		/// <summary>
		/// Customer counterpart of GetUserOwnerRight, taking the same login DTO.
		/// </summary>
		List<CUSTOMER_RIGHT> GetUserCustomerRight(DTO_LOGIN_USER_INFO loginUser);

		/// <summary>
		/// Vendor counterpart of GetUserOwnerRight.
		/// </summary>
		List<VENDOR_RIGHT> GetUserVendorRight(DTO_LOGIN_USER_INFO loginUser);

		/// <summary>
		/// Despite the Carrier name, it returns SERVICE_PROVIDER_RIGHT entries.
		/// </summary>
		List<SERVICE_PROVIDER_RIGHT> GetUserCarrierRight(DTO_LOGIN_USER_INFO loginUser);
		#endregion

		/// <summary>
		/// 获取租户配置的SSO
		/// </summary>
		/// <param name="ttid"></param>
		/// <returns></returns>
		DTOQuerySSOInfo[] GetTenantSSOTypes(string ttid);
		#endregion
	}
}
