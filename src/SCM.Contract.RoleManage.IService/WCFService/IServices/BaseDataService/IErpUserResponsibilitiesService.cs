/*
 * Contract for saving, deleting by id list, searching and fetching erp_user_responsibilities
 * records; Save takes an edit DTO, while reads return the entity type.
 */
using System.Collections.Generic;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using SCM.RoleManage.DTO;
using SCM.RoleManage.DTO.Model;

namespace SCM.RoleManage.Service.IService
{
    public interface IErpUserResponsibilitiesService
    {
        void Save(DTOEditErpUserResponsibilities editDto);
        void Delete(List<string> idList);
        List<erp_user_responsibilities> Search(SearchParameters param);
        erp_user_responsibilities GetModel(string responsibilitiesId);
    }
}
