/*
 * Configures SSRFCheckFilter for one action. It names the argument or comma-separated arguments
 * and the URL properties to read, and says whether the arguments are strings or objects; the
 * default is Object.
 */
using System;

namespace SCM.Contract.RoleManage.IService.Filter
{
    /// <summary>
    ///SSRF攻击检查
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Method)]
    public class SSRFCheckAttribute : Attribute
    {

        public string ArgumentName { get; set; }
        public string UrlPropName { get; set; }

        public SSRFCheckArgumentType Type { get; set; } = SSRFCheckArgumentType.Object;
    }
}
