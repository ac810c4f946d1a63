/*
 * Declares the print-queue operations: saving and searching queue entries by warehouse, syncing
 * entries into the print queue table, reading a user's print point, and marking entries printed or
 * cancelled, with the status changes returning a string result.
 */
using System.Collections.Generic;
using System.ServiceModel;
using SCM.RoleManage.DTO;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.Framework.Core.StandardLib;

namespace SCM.RoleManage.Service.IService
{
    [ServiceContract]
    public interface IPrintServiceService
    {
        /// <summary>
        /// Only this member carries OperationContract, so it is the only one that WCF exposes as an
        /// operation of this ServiceContract.
        /// </summary>
        [OperationContract]
        string SavePrintQueueByWareHouse(List<DTOEditPrintQueue> VendorList);

        List<DTOQueryPrintQueue> SearchPrintQueueByWareHouse(SearchParameters parameters);

        /// <summary>
        /// 同步到打印队列表
        /// </summary>
        /// <param name="printQueueList"></param>
        List<SynchronizationPrintQueue> SynchronizationPrintQueue(List<SynchronizationPrintQueue> printQueueList);

        UserPrintPointEditDTO GetUserPrintPoint(QueryUserPrintPoint querupp);

        string UpdatePrintQueueIsPrint(List<string> guids);

        /// <summary>
        /// This overload and the next one cancel the same flag and differ only in selection: an
        /// explicit guid list here, SearchParameters conditions in the other.
        /// </summary>
        string CancelPrintQueueIsPrint(List<string> guids);

        string CancelPrintQueueIsPrint(SearchParameters search);

        string UpdatePrintPointUdf(DTOEditPrintPoint dto);
    }
}
