/*
 * Four converters each turn the logged-in user's domains into a string dictionary, and each
 * returns an empty one when nobody is logged in. The domain lists come from the user session or
 * from UserInfoServiceProxy, keyed by the user's TTID. Three of them read the user setting
 * BASEDATA_OWNER_DOMAIN and move the user's current domain to the front when it equals "0".
 * ConvertAllDomain moves it to the front in every case. All four ignore the param argument.
 */
using Quantum.FrameWorkCore.WCFEx;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using Quantum.FrameWorkCore.WebUI;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.RoleManage.IService.Proxy;
using SCM.RoleManage.DTO;
using System.Collections.Generic;
using System.Linq;
using SCM.Contract.ConvertValue.RoleManage;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertAllDomain : IConvertAllDomain
    {

        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            if (Quantum.FrameWorkCore.UserSession.UserContext.IsLogin())
            {
                var user = Quantum.FrameWorkCore.UserSession.UserContext.GetLoginUser();
                var domainName = UserInfoServiceProxy.GetInstance().GetAllDomain("DBA", user.TTID);
                // Remove followed by Insert(0) moves the user's domain to the front, and adds it
                // if the list lacked it. Remove drops only the first match, so the returned list
                // must not already repeat that name. Otherwise ToDictionary throws on the
                // duplicate key.
                domainName.Remove(user.DomainName);
                domainName.Insert(0, user.DomainName);
                return domainName.ToDictionary(s => s, s => s);
            }
            else
            {
                return new Dictionary<string, string>();
            }
        }
    }

    public class ConfigConvertChildDomain : IConfigConvertChildDomain
    {

        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            if (Quantum.FrameWorkCore.UserSession.UserContext.IsLogin())
            {
                var user = Quantum.FrameWorkCore.UserSession.UserContext.GetLoginUser();
                var setting = UserInfoServiceProxy.GetInstance().GetUserSetting(user.TTID, needAdd: true);
                if (setting != null)
                {
                    if (setting.BASEDATA_OWNER_DOMAIN == "0")
                    {
                        // The list is copied so the reordering leaves the session's AllDomain
                        // untouched. RemoveAll clears every copy of the current domain, so
                        // reinserting it cannot create a duplicate key.
                        var allDomain = new List<string>(user.AllDomain);
                        allDomain.RemoveAll(p => p == user.DomainName);
                        allDomain.Insert(0, user.DomainName);
                        return allDomain.ToDictionary(s => s, s => s);
                    }
                }
               
                // Reached when no setting exists or the flag is anything other than "0". The
                // domains then keep the session's order.
                return user.AllDomain.ToDictionary(s => s, s => s);
            }
            else
            {
                return new Dictionary<string, string>();
            }
        }
    }

    public class ConfigConvertChildDomainName : IConfigConvertChildDomainName
    {

        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            if (Quantum.FrameWorkCore.UserSession.UserContext.IsLogin())
            {
                var user = Quantum.FrameWorkCore.UserSession.UserContext.GetLoginUser();
                var setting = UserInfoServiceProxy.GetInstance().GetUserSetting(user.TTID, needAdd: true);
                // These models are fetched before the setting check because every branch below
                // builds its result from them.
                var domainNames = UserInfoServiceProxy.GetInstance().GetDomainNameByIDs(user.TTID, user.AllDomain);
                if (setting != null)
                {
                    if (setting.BASEDATA_OWNER_DOMAIN == "0")
                    {
                        // If the current domain has no model, the list keeps the order the service
                        // returned.
                        var defaultModel = domainNames.Find(r => r.DomainName == user.DomainName);
                        if (defaultModel != null)
                        {
                            domainNames.Remove(defaultModel);
                            domainNames.Insert(0, defaultModel);
                        }
                        return domainNames.ToDictionary(s => s.DomainName, s => s.DISPLAY_DOMAIN_NAME ?? "");
                    }
                    return domainNames.ToDictionary(s => s.DomainName, s => s.DISPLAY_DOMAIN_NAME ?? "");
                }
               
                // Each display name is passed through C.R only when no setting comes back. In
                // every branch, null display names become empty strings.
                return domainNames.ToDictionary(s => s.DomainName, s => Quantum.FrameWorkCore.WebUI.C.R(s.DISPLAY_DOMAIN_NAME ?? ""));
            }
            else
            {
                return new Dictionary<string, string>();
            }
        }
    }

    public class ConfigConvertChildDisplayDomainName : IConfigConvertChildDisplayDomainName
    {

        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            if (Quantum.FrameWorkCore.UserSession.UserContext.IsLogin())
            {
                var user = Quantum.FrameWorkCore.UserSession.UserContext.GetLoginUser();
                var setting = UserInfoServiceProxy.GetInstance().GetUserSetting(user.TTID, needAdd: true);
                var domainNames = UserInfoServiceProxy.GetInstance().GetDomainNameByIDs(user.TTID, user.AllDomain);
                if (setting != null)
                {
                    if (setting.BASEDATA_OWNER_DOMAIN == "0")
                    {
                        var defaultModel = domainNames.FirstOrDefault(p => p.DomainName == user.DomainName);
                        if (defaultModel != null)
                        {
                            domainNames.Remove(defaultModel);
                            domainNames.Insert(0, defaultModel);
                        }
                        // Keys and values are both the display name, falling back to the domain
                        // name when the display name is null. Distinct keeps ToDictionary from
                        // throwing when two domains share a display name. For example, domains A
                        // and B both shown as "North" give a single entry "North".
                        return (from p in domainNames
                                select p.DISPLAY_DOMAIN_NAME ?? p.DomainName).Distinct().ToDictionary(s => s, s => s);
                    }
                }
                return (from p in domainNames
                        select p.DISPLAY_DOMAIN_NAME ?? p.DomainName).Distinct().ToDictionary(s => s, s => s);
            }else
            {
                return new Dictionary<string, string>();
            }
        }
    }

}
