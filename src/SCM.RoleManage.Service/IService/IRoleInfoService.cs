/*
 * Declares the role operations: saving and deleting roles, linking user-defined functions,
 * reports, big screens and buttons to roles, and querying roles, role functions and role menus by
 * ttid, role ids or SearchParameters. It also covers writing role menu and function rows in one
 * batch and deleting them scoped by version.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.Framework.Core.StandardLib;
using SCM.RoleManage.DTO;
using SCM.RoleManage.DTO.Query;

namespace SCM.RoleManage.Service.IService
{
    [ServiceContract]
    public interface IRoleInfoService
    {
        [OperationContract]
        DTOEditRoleInfo SaveUserRoleInfo(DTOEditRoleInfo model, string roleid, string ttid);

        void SaveRoleInfo(DTOQueryRoleInfo model);

        [OperationContract]
        void DeleteRoleInfo(List<object[]> keyValues);

        [OperationContract]
        void DeleteUdfReportRoleInfo(string viewId);

        [OperationContract]
        void DeleteBigScreenRoleInfo(string bigScreenId);
        [OperationContract]
        List<DTOQueryRoleInfo> GetRoleInfoListByTTID(string ttid);

        [OperationContract]
        bool CheckUdfRoleFunctionIsExists(string ttId, string roleId, string functionId);

        List<string> GetRoleIdsByByUdfFunction(string ttId, string sysId, string functionId);

        List<RoleListWithFunctionChecked> GetRoleListWithFunctionCheckedForReport(string ttid, string sysId, string functionId);

        /// <summary>
        /// Obsolete without the error flag makes callers compile with a warning rather than fail,
        /// and the explicit Name pins the WCF operation name to the method name.
        /// </summary>
        [OperationContract(Name = "SaveUdfButtonForRole")]
        [System.Obsolete("这个方法有BUG,不要在继续使用,内部缺少对域名字段的赋值")]
        void SaveUdfButtonForRole(string ttId, string functionId, string functionName, List<string> roleIds, string sysId);

        [OperationContract]
        void SaveUdfRoleFunctionList(List<DTOEditRoleFunction> roleFunctionList);

        [OperationContract]
        void DeleteUdfRoleFunction(DTOEditRoleFunction roleFunction);

        [OperationContract]
        void DeleteUdfButtonRoleInfo(string ttId, string functionId);

        [OperationContract]
        List<DTOQueryRoleInfo> GetRoleInfoListByRoleID(string ttid, List<string> roleids);

        [OperationContract]
        List<UserHomePageMenuDTO> GetRoleMenuListForHomePage(SearchParameters searchParameters);

        [OperationContract]
        List<NC_OrganizationQueryDTO> GetNCOrganizationByDomainName(string domainName);

        [OperationContract]
        List<DTOQueryRoleInfo> GetRoleInfoListBySearchParameters(SearchParameters searchParameters);

        [OperationContract]
        Dictionary<string, string> GetAllUdfTypeName();

        [OperationContract]
        void UpdateRoleMenuDefaultUrl(string ttid, DTOEditMenuListUdf menu);

        List<DTOQueryRoleInfo> GetRoleInfoQueryList(SearchParameters searchParameters);
        /// <summary>
        /// SearchParameters is passed by ref here and in the next method, so the implementation may
        /// reassign or change the caller's variable, and callers must pass an assignable variable
        /// rather than an expression.
        /// </summary>
        List<DTOEditRoleFunction> GetRoleFunctionQueryList(ref SearchParameters searchParameters);
        List<DTOEditRoleMenu> GetRoleMenuQueryList(ref SearchParameters searchParameters);

        /// <summary>
        /// Role functions and role menus travel together in one call, so a caller adding a role's
        /// menus and functions supplies both lists at once.
        /// </summary>
        void BatchInsertMenuFunction(List<DTOEditRoleFunction> functions, List<DTOEditRoleMenu> menus);

        /// <summary>
        /// The deletion is scoped by all four of ttId, roleId, sysId and appId together.
        /// </summary>
        void DeleteRoleMenuFunctionByVersion(string ttId, string roleId, string sysId, string appId);
        List<DTOQueryMenuListUdf> GetApiDTOQueryMenuListUdfDto(SearchParameters searchParameters);
    }
}
