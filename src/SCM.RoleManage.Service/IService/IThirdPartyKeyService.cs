/*
 * Declares one WCF operation that looks up a third-party key record by app id and returns it as a
 * query DTO.
 */
using System.ServiceModel;
using SCM.RoleManage.DTO;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.Framework.Core.StandardLib;

namespace SCM.RoleManage.Service.IService
{
    [ServiceContract]
    public interface IThirdPartyKeyService
    {
        [OperationContract]
        DTOQueryThirdPartyKey GetThirdPartyKey(string appId);
    }
}
