using Quantum.Framework.Core.StandardLib.WCFEx.ToApi.Client.Attributes;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.RoleManage.DTO;
using System.Collections.Generic;
using System.ServiceModel;

namespace SCM.RoleManage.Service.IService
{
    /// <summary>
    /// ServiceKnownType lets string[] values pass where a member is loosely typed, such as the
    /// array Value of an In condition inside SearchParameters.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(string[]))]
    public interface IAgreementService
    {

        /// <summary>
        /// 判断用户协议状态
        /// 返回：是否需要重新同意
        /// </summary>
        /// <param name="checkAgreementStatusParameter"></param>
        /// <returns></returns>
        [OperationContract]
        bool CheckAgreementStatus(SCM.RoleManage.DTO.OpenApi.CheckAgreementStatusParameter checkAgreementStatusParameter);

        /// <summary>
        /// The result is cached locally under the SpecialTime policy with TimeOut = 120. A change
        /// saved through SavePrivacyAgreement may not show here until that entry expires, even
        /// though ttid is passed.
        /// </summary>
        [OperationContract]
        [WcfApiLocalCache(TimeOut = 120, Policy = WcfApiLocalCachePolicy.SpecialTime)]
        PrivacyAgreementQueryDTO GetPrivacyAgreement(SearchParameters parameter, string ttid);

        /// <summary>
        /// 根据授权企业ID查询
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="ttid"></param>
        /// <returns></returns>
        [OperationContract]
        List<PrivacyAgreementQueryDTO> GetPrivacyAgreementList(SearchParameters parameter, string ttid);

        /// <summary>
        /// 获取用户协议记录
        /// </summary>
        /// <param name="parameter">参数</param>
        /// <param name="ttid">授权企业ID</param>
        /// <returns></returns>
        [OperationContract]
        List<UserAgreementRecordDTO> GetUserAgreementRecords(SearchParameters parameter, string ttid);

        /// <summary>
        /// 保存用户协议选择结果
        /// 可以保存单条/多条
        /// 会自动更新协议ID为当前协议ID
        /// 会自动更新关联编号为1(我司)
        /// 会自动更新授权企业ID为调用的域名对应的授权企业ID
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [OperationContract]
        bool SaveUserAgreementRecord(UserAgreementRecordEditDTO dto);

        /// <summary>
        /// 批量保存
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [OperationContract]
        bool BatchSaveUserAgreementRecord(List<UserAgreementRecordEditDTO> list, string ttid);

        /// <summary>
        /// 新增或修改用户协议
        /// </summary>
        /// <param name="editDTO"></param>
        /// <returns></returns>
        [OperationContract]
        bool SavePrivacyAgreement(PrivacyAgreementEditDTO editDTO);
    }
}
