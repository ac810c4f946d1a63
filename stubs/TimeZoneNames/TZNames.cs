// Stand-in for the TimeZoneNames package, which NuGet does not serve here: a time zone's display name
// such as "(UTC+08:00) China Standard Time", from the zone's own TimeZoneInfo. It does not translate.
using System;
using TimeZoneConverter;

namespace TimeZoneNames
{
    public static class TZNames
    {
        public static string GetDisplayNameForTimeZone(string timeZoneId, string languageCode)
        {
            var info = TZConvert.GetTimeZoneInfo(timeZoneId);
            var offset = info.BaseUtcOffset;
            return string.Format("(UTC{0}{1:hh\\:mm}) {2}", offset < TimeSpan.Zero ? "-" : "+", offset, info.StandardName);
        }
    }
}
