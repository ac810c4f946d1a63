/*
 * Contract for fetching, saving, deleting by id list and searching erp_logic_location records;
 * Save takes an edit DTO, while reads return the entity.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.RoleManage.DTO;
using SCM.RoleManage.DTO.Model;

namespace SCM.RoleManage.Service.IService
{
    public interface IErpLogicLocationService
    {
        erp_logic_location GetModel(string id);
        void Save(DTOEditErpLogicLocation eidtDto);
        void Delete(List<string> ids);
        List<erp_logic_location> Search(SearchParameters param);

    }
}
