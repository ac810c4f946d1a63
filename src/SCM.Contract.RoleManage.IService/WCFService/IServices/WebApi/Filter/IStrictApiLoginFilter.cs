/*
 * Checks a token string and reports whether it is valid.
 */
namespace SCM.Contract.RoleManage.IService.Filter
{
    public interface IStrictApiLoginFilter
    {
        bool Valid(string token);
    }
}
