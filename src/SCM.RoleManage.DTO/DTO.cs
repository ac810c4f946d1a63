// RoleManage DTOs that the contracts name.
using System.Collections.Generic;

namespace SCM.RoleManage.DTO
{
    /// <summary>
    /// Classes with empty bodies, like this one and the many that follow down to WHORGEditDTO, hold
    /// no data and serialize to an empty JSON object. A property a caller needs must be added here
    /// before it can be set or read.
    /// </summary>
    public class ApiAuthorizationQueryDTO
    {
    }

    public class AppMenuFunction
    {
    }

    public class AuthWmsDbDTO
    {
    }

    public class DTOApiHistoryMethod
    {
    }

    public class DTOEditDomain
    {
    }

    public class DTOEditEmployeeRelationship
    {
    }

    public class DTOEditErpLogicLocation
    {
    }

    public class DTOEditErpUserResponsibilities
    {
    }

    public class DTOEditLoginConfig
    {
    }

    public class DTOEditMenuListUdf
    {
    }

    public class DTOEditPrintPoint
    {
    }

    public class DTOEditPrintQueue
    {
    }

    public class DTOEditRoleFunction
    {
    }

    public class DTOEditRoleInfo
    {
    }

    public class DTOEditRoleMenu
    {
    }

    public class DTOEditUserInfo
    {
    }

    public class DTOEditUserInfo_TELDEFEN
    {
    }

    public class DTOEditUserSimpleInfo
    {
    }

    public class DTOExcuteBalance
    {
    }

    public class DTOImportUserInfo
    {
    }

    public class DTOQueryApiKey
    {
    }

    public class DTOQueryDomain
    {
    }

    public class DTOQueryEmployeeRelationship
    {
    }

    public class DTOQueryLoginConfig
    {
    }

    public class DTOQueryMenuListUdf
    {
    }

    public class DTOQueryPageValidate
    {
    }

    public class DTOQueryPrintPoint
    {
    }

    public class DTOQueryPrintQueue
    {
    }

    public class DTOQuerySSOInfo
    {
    }

    public class DTOQueryThirdPartyKey
    {
    }

    public class DTOQueryUserBinding
    {
    }

    public class DTOQueryUserInfo
    {
    }

    public class DTOQueryUserLocation
    {
    }

    public class DTOQueryUserRole
    {
    }

    public class DTORfPageConfig
    {
    }

    public class DTOUeBindInfo
    {
    }

    public class DTOUserCustomerImport
    {
    }

    public class DTOUserInfoExtend
    {
    }

    public class DTOUserInfoFond
    {
    }

    public class DTOUserLog
    {
    }

    public class DTOUserServiceproviderImport
    {
    }

    public class DTOUserUDFDTO
    {
    }

    public class DTOUserWareHouse
    {
    }

    public class ImportEditRfPageConfig
    {
    }

    public class ImportWHLogicalDTO
    {
    }

    public class NC_OrganizationEditDTO
    {
    }

    public class OperationLogEditDTO
    {
    }

    public class OperationLogQueryDTO
    {
    }

    public class PermissionMapDTO
    {
    }

    public class PrintPointDataIn
    {
    }

    public class PrivacyAgreementEditDTO
    {
    }

    public class PrivacyAgreementQueryDTO
    {
    }

    public class QueryUserPrintPoint
    {
    }

    public class RoleListWithFunctionChecked
    {
    }

    public class SynchronizationPrintQueue
    {
    }

    public class SysSettingEditDTO
    {
    }

    public class TradePartnerAuthorization
    {
    }

    public class UserAgreementRecordDTO
    {
    }

    public class UserAgreementRecordEditDTO
    {
    }

    public class UserAllRoleInfo
    {
    }

    public class UserCustomerQueryDTO
    {
    }

    public class UserHomePageMenuDTO
    {
    }

    public class UserOwnerEditDTO
    {
    }

    public class UserOwnerQueryDTO
    {
    }

    public class UserPrintPointEditDTO
    {
    }

    public class UserSecurityQueryDTO
    {
    }

    public class UserServiceProviderQueryDTO
    {
    }

    public class UserSettingsEditDTO
    {
    }

    public class UserTagBatchOperateDTO
    {
    }

    public class UserTagEditDTO
    {
    }

    public class UserTagQueryDTO
    {
    }

    public class UserTagSortDTO
    {
    }

    public class UserVendorEditDTO
    {
    }

    public class UserVendorQueryDTO
    {
    }

    public class UserWarehouseEditDTO
    {
    }

    public class UserWarehouseQueryDTO
    {
    }

    public class VGetWhconfiglistQueryDTO
    {
    }

    public class VUserRoleWHListDTO
    {
    }

    public class VersionDto
    {
    }

    public class WHConfigEditDTO
    {
    }

    public class WHConfigListEditDTO
    {
    }

    public class WHORGEditDTO
    {
    }

    /// <summary>
    /// Both properties share names and types with DomainName and DISPLAY_DOMAIN_NAME on the domain
    /// row in Model, so values line up by name. ParentDomainName, IsChildDomain and TTID have no
    /// counterpart here.
    /// </summary>
    public class DTOQueryDomainName
    {
        public string DomainName { get; set; }

        public string DISPLAY_DOMAIN_NAME { get; set; }
    }

    /// <summary>
    /// All three are strings, so an unset RoleID reads as null rather than as a numeric default.
    /// </summary>
    public class DTOQueryRoleInfo
    {
        public string RoleID { get; set; }

        public string RoleName { get; set; }

        public string TTID { get; set; }
    }

    public class DTOUserSetting
    {
        public string BASEDATA_OWNER_DOMAIN { get; set; }

        public string CHARACTER_SECRET { get; set; }

        public string TTID { get; set; }
    }

    public class NC_OrganizationQueryDTO
    {
        public string BINDING_DOMAIN { get; set; }

        public string TTID { get; set; }
    }

    /// <summary>
    /// CommonHelper.GetWHConfigQueryDTO sets only WH_GID, WH_ID and WH_NAME from the login user's
    /// current warehouse. The rest keep their defaults: IS_THRIDPARTY, IS_ACTIVE and TTID are null,
    /// SEQ_NO is 0 and WhConfigList is null, and readers must allow for that.
    /// </summary>
    public class WHConfigQueryDTO
    {
        public string WH_GID { get; set; }

        public string WH_ID { get; set; }

        public string WH_NAME { get; set; }

        /// <summary>
        /// This flag is a string, not a bool, so it keeps whatever text it is given and must be
        /// compared as text.
        /// </summary>
        public string IS_THRIDPARTY { get; set; }

        public string IS_ACTIVE { get; set; }

        public string TTID { get; set; }

        /// <summary>
        /// This is the only non-string scalar here. As an int it cannot be null and reads 0 when
        /// unset, which can't be told apart from a real 0.
        /// </summary>
        public int SEQ_NO { get; set; }

        /// <summary>
        /// This stays null until filled rather than being an empty list, so check it for null
        /// before iterating. Each entry carries just a LOGIC_CODE.
        /// </summary>
        public List<WHConfigListQueryDTO> WhConfigList { get; set; }
    }

    public class WHConfigListQueryDTO
    {
        public string LOGIC_CODE { get; set; }
    }
}
