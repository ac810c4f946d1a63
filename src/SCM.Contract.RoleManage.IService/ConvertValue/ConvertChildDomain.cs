/*
 * Both classes build domain option lists for the logged-in user with the user's own DomainName
 * moved to the front, and return an empty dictionary without a login. ConvertChildDomain maps each
 * name to itself. ConvertChildDomainName asks the user-info service for display names of all the
 * user's domains. It drops "PUBLIC" when param is "TMS", and maps each DomainName to its display
 * name.
 */
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.Utility;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.RoleManage;
using SCM.Contract.RoleManage.IService.Proxy;
using SCM.RoleManage.DTO;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertChildDomain : IConvertChildDomain
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            if (UserContext.IsLogin())
            {
                var loginUser = UserContext.GetLoginUser();
                var domains = loginUser.AllDomain.QtCopy();
                // Remove followed by Insert(0) moves the own domain to the front and adds it there
                // even if it was absent; for example, [A, B, C] with DomainName B becomes [B, A,
                // C].
                domains.Remove(loginUser.DomainName);
                domains.Insert(0, loginUser.DomainName);
                return domains.ToDictionary(s => s, s => s);
            }

            return new Dictionary<string, string>();
        }
    }
    public class ConvertChildDomainName : IConvertChildDomainName
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            var resData = new Dictionary<string, string>();
            if (UserContext.IsLogin())
            {
                var loginUser = UserContext.GetLoginUser();
                var allDomainNames = UserInfoServiceProxy.GetInstance().GetDomainNameByIDs(loginUser.TTID, loginUser.AllDomain);
                // The root is looked up before the "TMS" filter, so it is found in the full list.
                var rootDomainName = allDomainNames.Find(r => r.DomainName == loginUser.DomainName);
                if (param == "TMS")
                    allDomainNames = allDomainNames.Where(r => r.DomainName != "PUBLIC").ToList();
                allDomainNames.Remove(rootDomainName);
                allDomainNames.Insert(0, rootDomainName);
                // A null DISPLAY_DOMAIN_NAME falls back to DomainName; an empty display name is
                // kept as it is.
                resData = allDomainNames.ToDictionary(p => p.DomainName, p => p.DISPLAY_DOMAIN_NAME ?? p.DomainName);
            }
            return resData;

        }
    }
}
