/*
 * Declares saves for system settings and for user authorization lists of warehouses, owners,
 * customers, vendors and service providers. Each takes a list of DTOs, returns nothing and carries
 * OperationContract so that WCF exposes it.
 */
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.Framework.Core.StandardLib;
using SCM.RoleManage.DTO;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ServiceModel;

namespace SCM.RoleManage.Service.IService
{
    [ServiceContract]
    public interface ISysSettingService
    {
        [OperationContract]
        void SaveSysSetInfo(List<SysSettingEditDTO> SysSetList);

        [OperationContract]
        void SaveWHAutInfo(List<UserWarehouseQueryDTO> WHQList);

        [OperationContract]
        void SaveOwnerAutInfo(List<UserOwnerQueryDTO> OwnerList);

        [OperationContract]
        void SaveCustomerAutInfo(List<UserCustomerQueryDTO> CustomerList);

        [OperationContract]
        void SaveVendorAutInfo(List<UserVendorQueryDTO> VendorList);

        [OperationContract]
        void SaveServiceproviderAutInfo(List<UserServiceProviderQueryDTO> ServiceproviderList);
    }
}
