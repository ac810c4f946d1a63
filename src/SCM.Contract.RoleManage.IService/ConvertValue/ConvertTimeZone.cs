/*
 * Produces time-zone options in the user's language and keeps a lazily built grouping of IANA zone
 * IDs. IanaTimeZoneHelper gives each known IANA ID a primary ID by mapping it to its Windows zone
 * and back with region "001", and stores the equivalents under that primary. ConvertTimeZone lists
 * only the primary IDs, with localized display names ordered by base UTC offset. The Try methods
 * resolve any ID, ignoring case, to its primary or its whole group.
 */
using Quantum.FrameWorkCore.UserSession;
using Quantum.FrameWorkCore.WebUI.AttributeTool;
using SCM.Contract.ConvertValue.RoleManage;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using TimeZoneConverter;
using TimeZoneNames;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class ConvertTimeZone : IConvertTimeZone
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            // The user's language string is passed directly to TZNames as the culture for display
            // names.
            string userLang = UserContext.GetUserLanguages();

            // Only keys are enumerated, so each option is one primary ID and its equivalents get
            // no entries of their own.
            return IanaTimeZoneHelper.IanaPrimaryEquivalentDict.Keys.Select(id =>
            {
                try
                {
                    TimeZoneInfo info = TZConvert.GetTimeZoneInfo(id);
                    string displayName = TZNames.GetDisplayNameForTimeZone(id, userLang);
                    return new
                    {
                        Id = id,
                        DisplayName = displayName,
                        BaseUtcOffset = info.BaseUtcOffset
                    };
                }
                catch (Exception)
                {
                    // A zone whose lookup or naming throws becomes null and is filtered out before
                    // sorting, so one bad zone does not fail the whole list.
                    return null;
                }
            }).Where(a => a != null).OrderBy(a => a.BaseUtcOffset)
              .ToDictionary(k => k.Id, v => v.DisplayName);
        }

        [Obsolete("此方法已废弃，请勿使用")]
        public string GetTimeZoneNameInCulture(TimeZoneInfo timeZone, string culture)
        {
            // Starts from the zone's own DisplayName, keeps it when the localized lookup throws,
            // and returns an empty string if the result is null.
            string str = timeZone.DisplayName;
            try
            {
                str = TZNames.GetDisplayNameForTimeZone(timeZone.Id, culture).ToString();
            }
            catch (Exception)
            {
            }
            return str ?? "";
        }
    }

    public static class IanaTimeZoneHelper
    {
        /// <summary>
        /// Lazy defers the scan of every known IANA name until first use, and in its default mode
        /// runs it once even with concurrent callers.
        /// </summary>
        private static readonly Lazy<ConcurrentDictionary<string, List<string>>> _ianaPrimaryEquivalentDict
            = new Lazy<ConcurrentDictionary<string, List<string>>>(GetIanaPrimaryEquivalentDict);
        private static ConcurrentDictionary<string, List<string>> GetIanaPrimaryEquivalentDict()
        {
            var dict = new ConcurrentDictionary<string, List<string>>();

            var ianaTimeZoneNames = TZConvert.KnownIanaTimeZoneNames;
            foreach (var ianaItzId in ianaTimeZoneNames)
            {
                try
                {
                    var tzinfo = TZConvert.GetTimeZoneInfo(ianaItzId);
                    var wTzId = TZConvert.IanaToWindows(ianaItzId);
                    // Example: America/Detroit maps to Eastern Standard Time, whose "001" zone is
                    // America/New_York, so Detroit is filed in the America/New_York list.
                    var keyIanaTimeZoneId = TZConvert.WindowsToIana(wTzId, "001");
                    List<string> equivalent;
                    if (dict.TryGetValue(keyIanaTimeZoneId, out equivalent))
                    {
                        if (!equivalent.Contains(ianaItzId))
                        {
                            equivalent.Add(ianaItzId);
                        }
                    }
                    else
                    {
                        // The first ID met for a primary starts its list; the primary itself joins
                        // the list only when the loop reaches it.
                        dict[keyIanaTimeZoneId] = new List<string>() { ianaItzId };
                    }
                }
                catch
                {
                    // An ID that fails any conversion is left out of every group.
                    continue;
                }
            }

            return dict;
        }

        public static ConcurrentDictionary<string, List<string>> IanaPrimaryEquivalentDict
        {
            get { return _ianaPrimaryEquivalentDict.Value; }
        }

        public static bool TryGetPrimaryIanaTimeZoneId(string ianaTimeZoneId, out string primaryItzId)
        {
            // Null or empty input counts as success with an empty primary.
            if (string.IsNullOrEmpty(ianaTimeZoneId))
            {
                primaryItzId = string.Empty;
                return true;
            }

            // Scans every group linearly for a match on the key or any member, ignoring case; with
            // no match the default pair has a null Key, so the method returns false.
            var item = _ianaPrimaryEquivalentDict.Value.FirstOrDefault(kv => kv.Key.Equals(ianaTimeZoneId, StringComparison.OrdinalIgnoreCase) || kv.Value.Exists(a => a.Equals(ianaTimeZoneId, StringComparison.OrdinalIgnoreCase)));
            primaryItzId = item.Key;
            return !string.IsNullOrEmpty(primaryItzId);
        }

        public static bool TryGetEquivalentIanaTimeZoneIds(
            string ianaTimeZoneId,
            out List<string> equivalentIanaTimeZoneIds)
        {
            equivalentIanaTimeZoneIds = new List<string>();
            if (string.IsNullOrEmpty(ianaTimeZoneId))
            {
                // Empty input succeeds with an empty list.
                return true;
            }
            string primaryItzId;
            if (TryGetPrimaryIanaTimeZoneId(ianaTimeZoneId, out primaryItzId))
            {
                // The caller receives the list held in the shared dictionary itself, not a copy.
                equivalentIanaTimeZoneIds = _ianaPrimaryEquivalentDict.Value[primaryItzId];
                return true;
            }
            return false;
        }
    }
}
