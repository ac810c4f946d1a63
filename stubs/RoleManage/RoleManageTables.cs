// Stand-in for the RoleManage server's database, which can't be had: the tables that the RoleManage
// service stand-in answers from, loaded from a JSON data file (see RoleManage.json and the README).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using SCM.RoleManage.DTO;
using SCM.RoleManage.DTO.Model;
using SCM.RoleManage.DTO.Query;

namespace SCM.RoleManage.Stub
{
    public class RoleManageTables
    {
        public List<RoleManageUser> Users { get; set; } = new List<RoleManageUser>();

        public List<domain> Domains { get; set; } = new List<domain>();

        public List<ApiWhiteListQueryDTO> WhiteList { get; set; } = new List<ApiWhiteListQueryDTO>();

        public List<DTOUserSetting> Settings { get; set; } = new List<DTOUserSetting>();

        public List<WHConfigQueryDTO> Warehouses { get; set; } = new List<WHConfigQueryDTO>();

        public List<NC_OrganizationQueryDTO> Organizations { get; set; } = new List<NC_OrganizationQueryDTO>();

        public List<DTOQueryRoleInfo> Roles { get; set; } = new List<DTOQueryRoleInfo>();

        public static RoleManageTables Load(string path)
        {
            return JsonSerializer.Deserialize<RoleManageTables>(File.ReadAllText(path));
        }
    }

    public class RoleManageUser
    {
        public string USER_ID { get; set; }

        public string TTID { get; set; }

        public string DomainName { get; set; }

        /// <summary>
        /// The WH_GIDs of the warehouses the user has rights to.
        /// </summary>
        public List<string> WH_RIGHTS { get; set; } = new List<string>();

        /// <summary>
        /// The WH_GID of the warehouse the user is in now, or null.
        /// </summary>
        public string CURRENT_WH_GID { get; set; }
    }
}
