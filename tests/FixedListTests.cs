/*
 * Checks the converters whose lists do not need a signed-in user: fixed code-to-label lists, the
 * time-zone list and the IANA id helper. Each converter gets a null argument and is checked
 * against one entry, a count or the key order.
 */
using System;
using System.Linq;
using SCM.Contract.RoleManage.IService.ConvertValue;
using TimeZoneConverter;
using Xunit;

namespace SCM.Contract.RoleManage.IService.Tests
{
    public class FixedListTests
    {
        [Fact]
        public void FixedConvertersGiveTheirCodeLists()
        {
            // One known code is read from each fixed list, so a missing key throws
            // KeyNotFoundException and fails the test.
            Assert.Equal("公有域", new ConvertOwnerDomainRule().GetConvertDictionary(null)["1"]);
            Assert.Equal("关闭", new ConvertSysRule().GetConvertDictionary(null)["20"]);
            Assert.Equal(3, new ConvertWechatCustomerShowRule().GetConvertDictionary(null).Count);
            Assert.Equal("司机", new ConvertWechatSysRule().GetConvertDictionary(null)["60"]);
            Assert.Equal("已结存", new DataInventoryStatusConvert().GetConvertDictionary(null)["30"]);
            Assert.Equal("作废", new DataInventroyPlanStatusConvert().GetConvertDictionary(null)["40"]);
            Assert.Equal("自定义登录宣传页", new StyleConvert().GetConvertDictionary(null)["70"]);
            Assert.Equal("货主", new UserIdentityConvert().GetConvertDictionary(null)["50"]);
            // Assert.Equal on sequences also compares order, so this fixes both the four module
            // keys and the order they come in.
            Assert.Equal(new[] { "TMS", "WMS", "Mobile", "Message" }, new ConvertModule().GetConvertDictionary(null).Keys);
        }

        [Fact]
        public void TimeZonesAreKeyedByIdAndOrderedByUtcOffset()
        {
            var zones = new ConvertTimeZone().GetConvertDictionary(null);

            Assert.Equal("(UTC+08:00) China Standard Time", zones["Asia/Shanghai"]);
            // Each key is turned back into its base offset through TimeZoneConverter. Comparing
            // the list with a sorted copy of itself proves the zones run from the lowest offset
            // upward. Base offset leaves out daylight saving, so the order holds on any date.
            var offsets = zones.Keys.Select(id => TZConvert.GetTimeZoneInfo(id).BaseUtcOffset).ToList();
            Assert.Equal(offsets.OrderBy(o => o), offsets);
            // Labels begin with a "(UTC±hh:mm)" prefix, as the Shanghai entry shows, and at least
            // one zone must sit at minus five hours.
            Assert.Contains(zones, z => z.Value.StartsWith("(UTC-05:00)"));
        }

        [Fact]
        public void IanaHelperMapsEquivalentIdsToTheirPrimary()
        {
            Assert.True(IanaTimeZoneHelper.TryGetPrimaryIanaTimeZoneId("Asia/Chongqing", out var primary));
            Assert.Equal("Asia/Shanghai", primary);
            // The lowercase id still matches, so lookups ignore case.
            Assert.True(IanaTimeZoneHelper.TryGetEquivalentIanaTimeZoneIds("asia/shanghai", out var equivalents));
            Assert.Contains("Asia/Chongqing", equivalents);

            Assert.False(IanaTimeZoneHelper.TryGetPrimaryIanaTimeZoneId("Mars/Olympus", out _));
            Assert.False(IanaTimeZoneHelper.TryGetEquivalentIanaTimeZoneIds("Mars/Olympus", out _));
            // An empty id succeeds and gives an empty primary, while an unknown id fails.
            Assert.True(IanaTimeZoneHelper.TryGetPrimaryIanaTimeZoneId("", out primary));
            Assert.Equal(string.Empty, primary);
        }
    }
}
