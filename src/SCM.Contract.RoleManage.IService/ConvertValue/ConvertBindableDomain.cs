/*
 * Builds the option list of the logged-in user's domains that no organization is bound to yet. It
 * asks the domain service for up to 1000 organizations of the user's TTID and collects their
 * non-empty BINDING_DOMAIN values. It then returns each remaining AllDomain entry mapped to
 * itself, or an empty dictionary when nobody is logged in.
 */
using Quantum.FrameWorkCore.CommonModels;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.RoleManage;
using SCM.Contract.RoleManage.IService.Proxy;
using SCM.RoleManage.DTO;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertBindableDomain : IConvertBindableDomain
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            if (UserContext.IsLogin())
            {
                DTO_LOGIN_USER_INFO loginUser = UserContext.GetLoginUser();
                // Only one page of 1000 rows is read, so a binding on a later row would not be
                // excluded.
                var dynamicSearch_Domain = new SearchParameters()
            {
                PageInfo = { CurrentPage = 1, PageSize = 1000 },
                QueryModel = new QueryModel
                {
                    Items = new List<ConditionItem>
                    {
                        new ConditionItem("TTID", QueryMethod.EqualTo, loginUser.TTID),
                    },
                },
            };
            List<NC_OrganizationQueryDTO> builtList = DomainServiceProxy.GetInstance().NC_GetOrganizations(dynamicSearch_Domain);
            string[] mBindedDomains = builtList.Where(item => !string.IsNullOrEmpty(item.BINDING_DOMAIN)).Select(item =>  item.BINDING_DOMAIN).ToArray();
                // ToDictionary throws if AllDomain holds the same name twice.
                return loginUser.AllDomain.Where(d => !mBindedDomains.Contains(d)).ToDictionary(s => s, s => s);
            }

            return new Dictionary<string, string>();
        }
    }
}
