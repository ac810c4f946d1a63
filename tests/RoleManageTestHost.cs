/*
 * Sets up the process-wide state the RoleManage tests read: the remote proxy's service over
 * in-memory tables, the work context's service provider and the signed-in user. It also builds one
 * tenant's sample tables. All three settings are static, so the assembly turns off parallel test
 * runs; otherwise one test's Start could replace another's state mid-run. A test calls Start first
 * and only then builds converters or the login service.
 */
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Quantum.Framework;
using Quantum.Framework.QuantumContexts;
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.RoleManage.DTO;
using SCM.RoleManage.DTO.Model;
using SCM.RoleManage.Stub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SCM.Contract.RoleManage.IService.Tests
{
    /// <summary>
    /// Does the host's part: RemoteProxy talks to the RoleManage stand-in, the work context resolves
    /// this library's AppUserLoginService, and userId is signed in (none for null).
    /// </summary>
    public static class RoleManageTestHost
    {
        /// <summary>
        /// Each call replaces all three settings, so one test can call Start again to switch tenant
        /// or user. The same tables object is returned so the caller can change rows afterwards,
        /// such as adding a warehouse.
        /// </summary>
        public static RoleManageTables Start(RoleManageTables tables, string userId, IServiceCollection services = null)
        {
            RemoteProxy.Service = new RoleManageService(tables);
            // When a collection is passed, the login service is registered on that caller's own
            // collection, not on a copy.
            Context.Services = (services ?? new ServiceCollection()).AddScoped<IAppUserLoginService, AppUserLoginService>().BuildServiceProvider();
            UserContext.SignIn(userId);
            return tables;
        }

        /// <summary>
        /// One tenant's tables: domains ROOT > A > A1, ROOT > B and ROOT > PUBLIC, listed with the root last;
        /// user "root" in ROOT, in warehouse G1 with rights to G1 and G2; user "a" in A, in no warehouse.
        /// </summary>
        public static RoleManageTables Tables(string ttid, string ownerDomainRule = "0")
        {
            // Every list also holds rows of tenant OTHER, so tests can check that rows are
            // filtered by TTID. Warehouses are listed in SEQ_NO order: G2 is third-party and G3
            // inactive. A1 has no display name. Only MOBILE and EMAIL are marked secret. Only one
            // organization of this tenant binds a domain (A1).
            return new RoleManageTables
            {
                Users =
                {
                    new RoleManageUser { USER_ID = "root", TTID = ttid, DomainName = "ROOT", WH_RIGHTS = { "G1", "G2" }, CURRENT_WH_GID = "G1" },
                    new RoleManageUser { USER_ID = "a", TTID = ttid, DomainName = "A" }
                },
                Domains =
                {
                    new domain { DomainName = "A1", ParentDomainName = "A", IsChildDomain = 1, TTID = ttid },
                    new domain { DomainName = "A", ParentDomainName = "ROOT", IsChildDomain = 1, DISPLAY_DOMAIN_NAME = "A name", TTID = ttid },
                    new domain { DomainName = "B", ParentDomainName = "ROOT", IsChildDomain = 1, DISPLAY_DOMAIN_NAME = "B name", TTID = ttid },
                    new domain { DomainName = "PUBLIC", ParentDomainName = "ROOT", IsChildDomain = 1, DISPLAY_DOMAIN_NAME = "Public", TTID = ttid },
                    new domain { DomainName = "ROOT", IsChildDomain = 0, DISPLAY_DOMAIN_NAME = "Root", TTID = ttid },
                    new domain { DomainName = "OTHER", IsChildDomain = 0, TTID = "OTHER" }
                },
                Settings = { new DTOUserSetting { TTID = ttid, BASEDATA_OWNER_DOMAIN = ownerDomainRule, CHARACTER_SECRET = "MOBILE,EMAIL" } },
                Warehouses =
                {
                    Warehouse(ttid, "G2", "Third", "Y", "Y", 1, "L3"),
                    Warehouse(ttid, "G1", "Main", "N", "Y", 2, "L1", "L2"),
                    Warehouse(ttid, "G4", "Second", "N", "Y", 3, "L4"),
                    Warehouse(ttid, "G3", "Closed", "N", "N", 4, "L5"),
                    Warehouse("OTHER", "G5", "Other", "N", "Y", 5, "L6")
                },
                Organizations =
                {
                    new NC_OrganizationQueryDTO { TTID = ttid, BINDING_DOMAIN = "A1" },
                    new NC_OrganizationQueryDTO { TTID = ttid },
                    new NC_OrganizationQueryDTO { TTID = "OTHER", BINDING_DOMAIN = "B" }
                },
                Roles =
                {
                    new DTOQueryRoleInfo { RoleID = "R1", RoleName = "Admin", TTID = ttid },
                    new DTOQueryRoleInfo { RoleID = "R2", RoleName = "Clerk", TTID = ttid },
                    new DTOQueryRoleInfo { RoleID = "R3", RoleName = "Other", TTID = "OTHER" }
                }
            };
        }

        public static WHConfigQueryDTO Warehouse(string ttid, string gid, string name, string thirdParty, string active, int seqNo, params string[] logicCodes)
        {
            // WH_ID drops the gid's first character, so "G4" gives "WH4". An empty gid makes
            // Substring(1) throw.
            var warehouse = new WHConfigQueryDTO { WH_GID = gid, WH_ID = "WH" + gid.Substring(1), WH_NAME = name, IS_THRIDPARTY = thirdParty, IS_ACTIVE = active, TTID = ttid, SEQ_NO = seqNo, WhConfigList = new List<WHConfigListQueryDTO>() };
            // With no logic codes, the list stays empty but not null.
            foreach (var code in logicCodes)
            {
                warehouse.WhConfigList.Add(new WHConfigListQueryDTO { LOGIC_CODE = code });
            }
            return warehouse;
        }
    }
}
