// Stand-in for the Quantum framework's client attributes (Quantum.Framework.Core.StandardLib), which
// can't be had: the local-cache hints the contracts carry, and the permission request they name.
using System;

namespace Quantum.Framework.Core.StandardLib.WCFEx.ToApi.Client.Attributes
{
    [AttributeUsage(AttributeTargets.Method)]
    public class WcfApiLocalCacheAttribute : Attribute
    {
        public WcfApiLocalCachePolicy Policy { get; set; }

        public int TimeOut { get; set; }
    }

    public enum WcfApiLocalCachePolicy
    {
        Default,
        DefaultSecond,
        SpecialTime,
        GobalSetting,
        PermissionParameter
    }
}

namespace Quantum.Framework.Core.StandardLib.ActionPermissonCheck
{
    public class PermissionCheckRequest
    {
    }
}
