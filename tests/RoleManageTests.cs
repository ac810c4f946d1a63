/*
 * Runs the login loader and each user- or tenant-dependent converter against the sample tables,
 * checking keys, labels and their order. Each test calls Start with its own tenant id before
 * building fresh converters. The distinct ids matter because warehouse lists are cached per
 * tenant, as the cache test shows, and could otherwise carry over between tests.
 */
using System.Collections.Generic;
using System.Linq;
using SCM.Contract.RoleManage.IService.ConvertValue;
using Xunit;
using static SCM.Contract.RoleManage.IService.Tests.RoleManageTestHost;

namespace SCM.Contract.RoleManage.IService.Tests
{
    public class RoleManageTests
    {
        /// <summary>
        /// Copying the keys to a list lets Assert.Equal compare their order with the expected
        /// array.
        /// </summary>
        private static List<string> Keys(Dictionary<string, string> dictionary)
        {
            return dictionary.Keys.ToList();
        }

        [Fact]
        public void LoginLoaderLoadsTheUserThroughTheProxy()
        {
            Start(Tables("T-LOGIN"), null);

            var root = new AppUserLoginService().GetLoginUser("root");
            Assert.Equal("T-LOGIN", root.TTID);
            // The own domain comes first, then its children in table order, then the grandchild
            // A1. OTHER's root is left out.
            Assert.Equal(new[] { "ROOT", "A", "B", "PUBLIC", "A1" }, root.AllDomain);
            // Active warehouses come in SEQ_NO order (G2=1, G1=2, G4=3), and inactive G3 is
            // dropped. Rights also follow SEQ_NO, not the user's own G1, G2 order.
            Assert.Equal(new[] { "G2", "G1", "G4" }, root.GetListWmsWareHouses().Select(w => w.WH_GID));
            Assert.Equal(new[] { "G2", "G1" }, root.GetListWHRight().Select(w => w.WH_GID));
            Assert.Equal("WH1", root.GetCurrentWmsWareHouse().WH_ID);

            var a = new AppUserLoginService().GetLoginUser("a");
            Assert.Equal(new[] { "A", "A1" }, a.AllDomain);
            // A user with no current warehouse gets null, and an unknown user id gives a null
            // user.
            Assert.Null(a.GetCurrentWmsWareHouse());
            Assert.Null(new AppUserLoginService().GetLoginUser("nobody"));
        }

        [Fact]
        public void DomainConvertersListTheSignedInUsersDomains()
        {
            Start(Tables("T-DOMAIN"), "root");

            Assert.Equal(new[] { "ROOT", "A", "B", "PUBLIC", "A1" }, Keys(new ConvertDomain().GetConvertDictionary(null)));
            Assert.Equal(new[] { "ROOT", "A", "B", "PUBLIC", "A1" }, Keys(new ConvertChildDomain().GetConvertDictionary(null)));
            // Same list without PUBLIC.
            Assert.Equal(new[] { "ROOT", "A", "B", "A1" }, Keys(new ConvertChildDomainWithOutPublic().GetConvertDictionary(null)));
            // The root comes first, then the other domains in table order (A1, A, B, PUBLIC).
            Assert.Equal(new[] { "ROOT", "A1", "A", "B", "PUBLIC" }, Keys(new ConvertAllDomain().GetConvertDictionary(null)));
            // A1 is dropped as the domain an organization of this tenant binds. B stays, since
            // only tenant OTHER binds it.
            Assert.Equal(new[] { "ROOT", "A", "B", "PUBLIC" }, Keys(new ConvertBindableDomain().GetConvertDictionary(null)));
            Assert.Equal(new[] { "ROOT", "A", "B", "PUBLIC", "A1" }, Keys(new ConfigConvertChildDomain().GetConvertDictionary(null)));

            var names = new ConvertChildDomainName().GetConvertDictionary(null);
            Assert.Equal(new[] { "ROOT", "A1", "A", "B", "PUBLIC" }, Keys(names));
            // A1 has no display name, so its label falls back to the code.
            Assert.Equal(new[] { "Root", "A1", "A name", "B name", "Public" }, names.Values);
            // The "TMS" argument drops PUBLIC.
            Assert.Equal(new[] { "ROOT", "A1", "A", "B" }, Keys(new ConvertChildDomainName().GetConvertDictionary("TMS")));
        }

        [Fact]
        public void OwnerDomainRuleZeroPutsTheOwnDomainFirst()
        {
            Start(Tables("T-RULE0", "0"), "root");
            var ownFirst = new ConfigConvertChildDomainName().GetConvertDictionary(null);
            Assert.Equal(new[] { "ROOT", "A1", "A", "B", "PUBLIC" }, Keys(ownFirst));
            // Unlike ConvertChildDomainName, an unset display name gives an empty label here, not
            // the code.
            Assert.Equal(new[] { "Root", "", "A name", "B name", "Public" }, ownFirst.Values);
            // The display variant is keyed by display name, with the code used where none is set.
            Assert.Equal(new[] { "Root", "A1", "A name", "B name", "Public" }, Keys(new ConfigConvertChildDisplayDomainName().GetConvertDictionary(null)));

            Start(Tables("T-RULE1", "1"), "root");
            // Rule "1" moves the own domain from first place to last.
            Assert.Equal(new[] { "A1", "A", "B", "PUBLIC", "ROOT" }, Keys(new ConfigConvertChildDomainName().GetConvertDictionary(null)));
            Assert.Equal(new[] { "A1", "A name", "B name", "Public", "Root" }, Keys(new ConfigConvertChildDisplayDomainName().GetConvertDictionary(null)));
        }

        [Fact]
        public void NoOneSignedInGivesNoDomainsAndNoMask()
        {
            Start(Tables("T-NOBODY"), null);

            var converters = new object[]
            {
                new ConvertDomain(), new ConvertChildDomain(), new ConvertChildDomainWithOutPublic(), new ConvertChildDomainName(),
                new ConvertAllDomain(), new ConfigConvertChildDomain(), new ConfigConvertChildDomainName(),
                new ConfigConvertChildDisplayDomainName(), new ConvertBindableDomain()
            };
            // The array is typed object, so dynamic dispatch is what reaches each converter's
            // GetConvertDictionary.
            foreach (dynamic converter in converters)
            {
                Assert.Empty(converter.GetConvertDictionary(null));
            }
            // With no user, MOBILE is not masked even though the tenant lists it as secret.
            Assert.False(new MaskValueSetting().IsMaskValue("MOBILE"));
        }

        [Fact]
        public void DomainTreesGrowFromTheTenantsRootDomain()
        {
            // The user is "a" in domain A, yet the single tree starts at the tenant's ROOT, not at
            // the user's domain.
            Start(Tables("T-TREE"), "a");

            var tree = Assert.Single(new ConvertDomainCascade().GetCascadeData());
            Assert.Equal("ROOT", tree.value);
            Assert.Equal(new[] { "A", "B", "PUBLIC" }, tree.children.Select(c => c.label));
            Assert.Equal("A1", Assert.Single(tree.children[0].children).value);

            var named = Assert.Single(new ConvertDomainNameCascade().GetCascadeData());
            Assert.Equal("Root", named.label);
            Assert.Equal(new[] { "A name", "B name", "Public" }, named.children.Select(c => c.label));
            Assert.Equal("A1", Assert.Single(named.children[0].children).label);
        }

        [Fact]
        public void WarehouseConvertersListTheTenantsWarehouses()
        {
            Start(Tables("T-WH"), "root");

            // Only active, non-third-party warehouses are listed: G2 is third-party and G3
            // inactive.
            Assert.Equal(new Dictionary<string, string> { { "G1", "Main" }, { "G4", "Second" } }, new ConvertWhConfig().GetConvertDictionary(null));
            // The logic codes of the current warehouse G1.
            Assert.Equal(new[] { "L1", "L2" }, Keys(new ConvertWhConfigList().GetConvertDictionary(null)));
            Assert.Equal(new Dictionary<string, string> { { "G2", "Third" }, { "G1", "Main" } }, new ConvertListWHRight().GetConvertDictionary(null));

            Start(Tables("T-WH-ALL"), "root");
            // Keyed by WH_ID, and both the current G1 and third-party G2 are left out, leaving
            // WH4.
            Assert.Equal(new Dictionary<string, string> { { "WH4", "Second" } }, new ConvertWHinfoAll().GetConvertDictionary(null));

            Start(Tables("T-WH-RM"), "a");
            // User "a" has no current warehouse. This list keeps third-party G2, drops inactive G3
            // and comes sorted by gid, not SEQ_NO.
            Assert.Equal(new[] { "G1", "G2", "G4" }, Keys(new ConvertRoleManageWhConfig().GetConvertDictionary(null)));
            // With no current warehouse, the codes of every active warehouse are given; L5 of
            // inactive G3 is missing.
            Assert.Equal(new[] { "L1", "L2", "L3", "L4" }, Keys(new ConvertWhConfigList().GetConvertDictionary(null)));
        }

        [Fact]
        public void WarehouseInfoKeysByGidOrIdAndLeavesOutTheCurrentWarehouse()
        {
            Start(Tables("T-WH-GID"), "root");
            // "GID" keys by gid, while null keys by WH_ID as below. The current G1 and third-party
            // G2 are dropped both ways.
            Assert.Equal(new Dictionary<string, string> { { "G4", "Second" } }, new ConvertWHinfo().GetConvertDictionary("GID"));

            Start(Tables("T-WH-ID"), "root");
            Assert.Equal(new Dictionary<string, string> { { "WH4", "Second" } }, new ConvertWHinfo().GetConvertDictionary(null));

            Start(Tables("T-WH-NONE"), "a");
            // With no current warehouse to leave out, G1 is listed as well.
            Assert.Equal(new[] { "WH1", "WH4" }, Keys(new ConvertWHinfo().GetConvertDictionary("ID")));
        }

        [Fact]
        public void WarehouseDropDownsShareOneCachePerTenantAndLeaveOutThirdPartiesOnCacheHits()
        {
            var tables = Start(Tables("T-WH-CACHE"), "root");
            // This first call fills the tenant's cache, so G6, added afterwards, shows in none of
            // the later lists.
            Assert.Equal(new[] { "G1", "G4" }, Keys(new ConvertWhConfig().GetConvertDictionary(null)));

            tables.Warehouses.Add(Warehouse("T-WH-CACHE", "G6", "New", "N", "Y", 6));
            // Cache hits keep third-party G2 for this converter, while the others below still drop
            // it.
            Assert.Equal(new[] { "G1", "G2", "G4" }, Keys(new ConvertRoleManageWhConfig().GetConvertDictionary(null)));
            Assert.Equal(new[] { "G1", "G4" }, Keys(new ConvertWhConfig().GetConvertDictionary(null)));
            Assert.Equal(new[] { "G4" }, Keys(new ConvertWHinfo().GetConvertDictionary("GID")));
            Assert.Equal(new[] { "WH4" }, Keys(new ConvertWHinfoAll().GetConvertDictionary(null)));
        }

        [Fact]
        public void RoleConverterListsTheTenantsRoles()
        {
            Start(Tables("T-ROLE"), "a");

            // R3 belongs to tenant OTHER and is left out.
            Assert.Equal(new Dictionary<string, string> { { "R1", "Admin" }, { "R2", "Clerk" } }, new ConvertRoleID().GetConvertDictionary(null));
        }

        [Fact]
        public void MaskValueSettingMasksTheTenantsSecretCharacters()
        {
            Start(Tables("T-MASK"), "a");

            // Lowercase "mobile" matches MOBILE, so the check ignores case. NAME is not among the
            // secret characters.
            Assert.True(new MaskValueSetting().IsMaskValue("mobile"));
            Assert.False(new MaskValueSetting().IsMaskValue("NAME"));
        }
    }
}
