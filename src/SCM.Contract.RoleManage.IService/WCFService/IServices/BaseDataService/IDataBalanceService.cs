using System.Collections.Generic;
using Quantum.FrameWorkCore.ExceptionEx;
using SCM.RoleManage.DTO;

namespace SCM.RoleManage.Service.IService
{
    /// <summary>
    /// 订单结算接口
    /// </summary>
    public interface IDataBalanceService
    {
        /// <summary>
        /// 来自哪个系统模块
        /// </summary>
        string _id { get; }
        /// <summary>
        /// 恢复初始化
        /// </summary>
        void Rest();
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        void SetData(DTOExcuteBalance excuteBanlanceModel, string ids, List<string> lineIds);
        /// <summary>
        /// 开始执行结存
        /// </summary>
        void ExecuteBalance();
        /// <summary>
        /// 再次执行结存
        /// </summary>
        void AgainExcuteBalance();
        /// <summary>
        /// 删除结存数据
        /// </summary>
        void DelteDataBalance(List<string> ids);
        /// <summary>
        /// 中断结存数据
        /// </summary>
        void CloseDataBanlance();

        /// <summary>
        /// 中断明细结存数据
        /// </summary>
        void CloseDataBanlanceDetail();
        /// <summary>
        /// 获取数据结存开始数据
        /// </summary>
        /// <param name="banlanceModuleID">结存模块</param>
        /// <returns></returns>
        object DataBalanceStart(string banlanceModuleID, string region, string ttID);
        /// <summary>
        /// 获取数据结存成功数据
        /// </summary>
        /// <param name="banlanceModuleID">结存模块</param>
        /// <returns></returns>
        object DataBalanceSuccess(string banlanceModuleID, string region, string ttID);
        /// <summary>
        /// 获取数据结存失败数据
        /// </summary>
        /// <param name="banlanceModuleID">结存模块</param>
        /// <returns></returns>
        object DataBalanceLoser(string banlanceModuleID, string region, string ttID);
        /// <summary>
        /// 自动产生结存数据
        /// </summary>
        void AutoCreateBalanceTask();
    }
}
