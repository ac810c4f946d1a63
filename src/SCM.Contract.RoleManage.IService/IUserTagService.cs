/*
 * Declares user tag operations: listing through dynamic search parameters, adding and updating
 * from an edit DTO, batch disabling, reordering, and fetching enabled tags or tags by integer ID.
 */
using SCM.Contract.Common.OpenApi;
using SCM.Contract.Common.SignalR;
using SCM.RoleManage.DTO;
using System.Collections.Generic;

namespace SCM.RoleManage.Service.IService
{
    public interface IUserTagService
    {
        SignalRListResultDTO<UserTagQueryDTO> GetUserTagList(Quantum.FrameWorkCore.EFEx.DynamicSearch.SearchParameters searchParameters);
        UserTagQueryDTO AddUserTag(UserTagEditDTO request);
        UserTagQueryDTO UpdateUserTag(UserTagEditDTO request);
        /// <summary>
        /// Batch disabling reports its outcome as a BatchDataOperateResponse rather than as tag
        /// DTOs.
        /// </summary>
        BatchDataOperateResponse BatchDisableUserTagList(UserTagBatchOperateDTO request);
        /// <summary>
        /// Sorting returns a whole tag list result, unlike add and update, which return one tag.
        /// </summary>
        SignalRListResultDTO<UserTagQueryDTO> SortUserTagList(UserTagSortDTO request);

        /// <summary>
        /// 获取可用标签列表
        /// </summary>
        SignalRListResultDTO<UserTagQueryDTO> GetEnabledUserTagList();
        /// <summary>
        /// 根据标签ID列表查询标签列表
        /// </summary>
        SignalRListResultDTO<UserTagQueryDTO> GetTagListByTagIDList(List<int> tagIdList);
    }
}
