/*
 * Declares warehouse configuration operations: saving warehouse organizations, warehouses and
 * logical warehouses with a ttID string, and fetching configs by WHGID. It also covers dynamic
 * searches, paged WMS database authorization lookups, a warehouse count, and creating or editing
 * single warehouses and logical warehouses.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.ExceptionEx;
using SCM.RoleManage.DTO;
using SCM.RoleManage.DTO.Query;

namespace SCM.RoleManage.Service.IService
{
    /// <summary>
    /// Under WCF, only members marked OperationContract are exposed to service clients; the others
    /// stay ordinary interface methods.
    /// </summary>
    [ServiceContract]
    public interface IWareHouseService
    {

        /// <summary>
        /// FaultContract lets a failure reach WCF clients as a typed fault carrying
        /// UserFriendlyError.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(UserFriendlyError))]
        string SaveWHorg(List<WHORGEditDTO> listWhorg, string ttID);

        [OperationContract]
        [FaultContract(typeof(UserFriendlyError))]
        string SaveWareHouse(List<WHConfigEditDTO> listWhconfig, string ttID);

        [OperationContract]
        [FaultContract(typeof(UserFriendlyError))]
        string SaveWHLogical(List<WHConfigListEditDTO> listWhconfig, string whID, string ttID);

        [OperationContract]
        [FaultContract(typeof(UserFriendlyError))]
        WHConfigQueryDTO GetWHConfigByWHGID(string WHGID);

        /// <summary>
        /// Batch form of GetWHConfigByWHGID, taking many WHGIDs, and not exposed over WCF.
        /// </summary>
        List<WHConfigQueryDTO> GetWHConfigsByWHGID(List<string> whGids);

        List<WHConfigQueryDTO> SearchWHConfigs(SearchParameters searchparameters);

        List<WHConfigQueryDTO> SearchALLWHConfigs(SearchParameters searchparameters);

        List<WHConfigListQueryDTO> SearchWHConfigList(SearchParameters searchparameters);
        
        [OperationContract]
        [FaultContract(typeof(UserFriendlyError))]
        List<AuthWmsDbDTO> GetAuthWmsDbByPage(SearchParameters s);

        int GetWareHouseNumber();

        List<VGetWhconfiglistQueryDTO> GetWhconfiglistByLogicCodeList(SearchParameters searchparameters);

        void CreateWareHouse(WHConfigEditDTO wh);

        void CreateWHLogical(ImportWHLogicalDTO wh);

        void EditWHLogical(ImportWHLogicalDTO whl);

        WHConfigListEditDTO GetWHLogicalByLogicCode(ImportWHLogicalDTO entity);
    }
}
