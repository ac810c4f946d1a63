// RoleManage query DTOs that the contracts and filters name.
namespace SCM.RoleManage.DTO.Query
{
    public class ApiWhiteListQueryDTO
    {
        public string URL { get; set; }

        public string APP_NAME { get; set; }

        public string TTID { get; set; }
    }
}
