// Stand-in for the RoleManage server, which can't be had: it serves, in-process through RemoteProxy,
// exactly the members of the I*Service contracts that this library calls, and computes every answer
// from its tables. RemoteProxy answers any other member with a NotSupportedException naming it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Quantum.FrameWorkCore.CommonModels;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using SCM.RoleManage.DTO;
using SCM.RoleManage.DTO.Model;
using SCM.RoleManage.DTO.Query;

namespace SCM.RoleManage.Stub
{
    public class RoleManageService
    {
        private readonly RoleManageTables tables;

        public RoleManageService(RoleManageTables tables)
        {
            this.tables = tables;
        }

        /// <summary>
        /// IUserInfoService.LoginUser: the user with its domains and warehouses, or null.
        /// </summary>
        public DTO_LOGIN_USER_INFO LoginUser(string userID, string ttID)
        {
            var user = tables.Users.FirstOrDefault(u => u.USER_ID == userID && (ttID == null || u.TTID == ttID));
            if (user == null)
            {
                return null;
            }
            var warehouses = tables.Warehouses.Where(w => w.TTID == user.TTID && w.IS_ACTIVE == "Y")
                .Select(w => new DTO_WMS_WAREHOUSE_INFO { WH_GID = w.WH_GID, WH_ID = w.WH_ID, WH_NAME = w.WH_NAME }).ToList();
            return new DTO_LOGIN_USER_INFO
            {
                TTID = user.TTID,
                DomainName = user.DomainName,
                AllDomain = GetDomainAndBelow(user.TTID, user.DomainName),
                WmsWareHouses = warehouses,
                WHRights = warehouses.Where(w => user.WH_RIGHTS.Contains(w.WH_GID)).ToList(),
                CurrentWmsWareHouse = warehouses.FirstOrDefault(w => w.WH_GID == user.CURRENT_WH_GID)
            };
        }

        /// <summary>
        /// IUserInfoService.GetAllDomain: all the tenant's domain names for "DBA", else the named domain and those below it.
        /// </summary>
        public List<string> GetAllDomain(string domainName, string ttID)
        {
            if (domainName == "DBA")
            {
                return GetAllDomainModel(ttID).Select(d => d.DomainName).ToList();
            }
            return GetDomainAndBelow(ttID, domainName);
        }

        public List<domain> GetAllDomainModel(string ttID)
        {
            return tables.Domains.Where(d => d.TTID == ttID).ToList();
        }

        public List<DTOQueryDomainName> GetDomainNameByIDs(string ttid, List<string> domainNames)
        {
            return GetAllDomainModel(ttid).Where(d => domainNames.Contains(d.DomainName))
                .Select(d => new DTOQueryDomainName { DomainName = d.DomainName, DISPLAY_DOMAIN_NAME = d.DISPLAY_DOMAIN_NAME }).ToList();
        }

        /// <summary>
        /// IUserInfoService.GetUserSetting: the tenant's setting; a new empty one is stored when it has none and needAdd is true.
        /// </summary>
        public DTOUserSetting GetUserSetting(string ttId, bool needAdd)
        {
            lock (tables)
            {
                var setting = tables.Settings.FirstOrDefault(s => s.TTID == ttId);
                if (setting == null && needAdd)
                {
                    setting = new DTOUserSetting { TTID = ttId };
                    tables.Settings.Add(setting);
                }
                return setting;
            }
        }

        public List<ApiWhiteListQueryDTO> GetApiWhiteList(SearchParameters searchParameters)
        {
            return Search(tables.WhiteList, searchParameters);
        }

        public List<WHConfigQueryDTO> GetWHConfigData(SearchParameters searchParameters)
        {
            return Search(tables.Warehouses, searchParameters);
        }

        public List<NC_OrganizationQueryDTO> NC_GetOrganizations(SearchParameters searchParameters)
        {
            return Search(tables.Organizations, searchParameters);
        }

        public List<DTOQueryRoleInfo> GetRoleInfoListByTTID(string ttid)
        {
            return tables.Roles.Where(r => r.TTID == ttid).ToList();
        }

        private List<string> GetDomainAndBelow(string ttID, string domainName)
        {
            var domains = GetAllDomainModel(ttID);
            var names = domains.Where(d => d.DomainName == domainName).Select(d => d.DomainName).ToList();
            for (var i = 0; i < names.Count; i++)
            {
                names.AddRange(domains.Where(d => d.ParentDomainName == names[i] && !names.Contains(d.DomainName)).Select(d => d.DomainName));
            }
            return names;
        }

        /// <summary>
        /// The rows that meet every condition (Equal, EqualTo: the field equals the value; In: the field is
        /// one of the values), sorted by PageInfo.SortField when given, at most PageInfo.PageSize of them.
        /// </summary>
        private static List<T> Search<T>(IEnumerable<T> rows, SearchParameters search)
        {
            foreach (var item in search.QueryModel.Items)
            {
                var property = typeof(T).GetProperty(item.Field) ?? throw new NotSupportedException(typeof(T).Name + " has no field " + item.Field);
                var values = item.Method == QueryMethod.In ? ((IEnumerable)item.Value).Cast<object>().ToList() : new List<object> { item.Value };
                rows = rows.Where(r => values.Any(v => Convert.ToString(v) == Convert.ToString(property.GetValue(r))));
            }
            if (!string.IsNullOrEmpty(search.PageInfo.SortField))
            {
                var sortProperty = typeof(T).GetProperty(search.PageInfo.SortField);
                rows = rows.OrderBy(r => sortProperty.GetValue(r));
            }
            return rows.Take(search.PageInfo.PageSize).ToList();
        }
    }
}
