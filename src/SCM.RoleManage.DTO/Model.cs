// RoleManage table rows that the contracts name.
namespace SCM.RoleManage.DTO.Model
{
    public class erp_logic_location
    {
    }

    public class erp_user_responsibilities
    {
    }

    public class print_point
    {
    }

    public class print_point_detail
    {
    }

    public class user_customer
    {
    }

    public class user_owner
    {
    }

    public class user_serviceprovider
    {
    }

    public class user_vendor
    {
    }

    public class user_warehouse
    {
    }

    /// <summary>
    /// IsChildDomain is an int rather than a bool, so any integer fits. ParentDomainName is a plain
    /// string with no type-level tie to another row's DomainName.
    /// </summary>
    public class domain
    {
        public string DomainName { get; set; }

        public string ParentDomainName { get; set; }

        public int IsChildDomain { get; set; }

        public string DISPLAY_DOMAIN_NAME { get; set; }

        public string TTID { get; set; }
    }
}
