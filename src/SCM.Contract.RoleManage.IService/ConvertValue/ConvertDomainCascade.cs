/*
 * Builds a one-root tree of the tenant's domains for a cascading multi-select, with label and
 * value both set to the domain name. GetCascadeData loads every domain model for the login user's
 * TTID. It takes the first model whose IsChildDomain is 0 as the root and seeds the list with it.
 * GetDomainCascad then follows ParentDomainName links depth-first, adding each child under its
 * parent's node and recursing into that child.
 */
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.RoleManage;
using SCM.Contract.RoleManage.IService.Proxy;
using SCM.RoleManage.DTO.Model;
using System.Collections.Generic;
using System.Linq;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertDomainCascade : IConvertDomainCascadeData
    {
        public List<CascadeMultiSelectParams> GetCascadeData()
        {
            string ttid = UserContext.GetLoginUser().TTID;
            List<domain> allDomain = UserInfoServiceProxy.GetInstance().GetAllDomainModel(ttid);
            // If no domain has IsChildDomain 0, rootDomain is null and the root node gets a null
            // label and value.
            domain rootDomain = allDomain.FirstOrDefault(a => a.IsChildDomain == 0);
            List<CascadeMultiSelectParams> mutipSelectData = new List<CascadeMultiSelectParams>{
                new CascadeMultiSelectParams{
                    label = rootDomain?.DomainName,
                    value = rootDomain?.DomainName,
                    children = new List<CascadeMultiSelectParams>()
                }
            };
            GetDomainCascad(rootDomain, allDomain, mutipSelectData);
            return mutipSelectData;
        }
        void GetDomainCascad(domain rootDomain, List<domain> domainList, List<CascadeMultiSelectParams> list)
        {
            var childDomains = domainList.Where(a => a.ParentDomainName == rootDomain?.DomainName);
            // Finds the parent's node at the current level by value, which is the domain name;
            // each recursive call passes that node's children as the next level.
            var mutipSelectData = list.FirstOrDefault(a => a.value == rootDomain?.DomainName);
            foreach (var obj in childDomains)
            {
                if (mutipSelectData != null)
                {
                    mutipSelectData.children.Add(new CascadeMultiSelectParams
                    {
                        label = obj?.DomainName,
                        value = obj?.DomainName,
                        children = new List<CascadeMultiSelectParams>()
                    });
                    // Example: with B and C under A and D under B, A receives B, recursion fills B
                    // with D, then A receives C.
                    GetDomainCascad(obj, domainList, mutipSelectData?.children);
                }
            }

        }
    }
}
