/*
 * WCF contract for saving, reading and removing login page configuration entries.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Quantum.Framework.Core.StandardLib.WCFEx.ToApi.Client.Attributes;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.RoleManage.DTO;

namespace SCM.RoleManage.Service.IService
{
    [ServiceContract]
    public interface ICustomStyleService
    {
        /// <summary>
        /// 保存登录设置
        /// </summary>
        /// <param name="srcList"></param>
        /// <returns></returns>
        [OperationContract]
        bool SaveLoginConfig(List<DTOEditLoginConfig> srcList);

        [OperationContract]
        List<DTOQueryLoginConfig> GetLoginConfigList(string ttId);

        /// <summary>
        /// Lacks OperationContract, so WCF does not expose it to remote clients.
        /// </summary>
        bool RemoveLoginConfigItems(List<string> idList);
    }
}
