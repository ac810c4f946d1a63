/*
 * Returns the logged-in user's domains except the literal "PUBLIC", each mapped to itself, or an
 * empty dictionary without a login. The comparison is case-sensitive, so a domain named "public"
 * stays in the list.
 */
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.RoleManage;
using System.Linq;
using System.Collections.Generic;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertChildDomainWithOutPublic : IConvertChildDomainWithOutPublic
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            if (UserContext.IsLogin())
            {
                return UserContext.GetLoginUser().AllDomain.Where(a => !a.Equals("PUBLIC")).ToDictionary(s => s, s => s);
            }

            return new Dictionary<string, string>();
        }
    }
}
