/*
 * Names the TMS7, WMS7, Mobile and Message applications as string constants. Because they are
 * const, the values are copied into each compiled caller, so changing one requires rebuilding the
 * callers that use it.
 */
using System;

namespace SCM.Contract.RoleManage.IService.Enum
{
    public class SCMAppNameSpace
    {
        public const string TmsWebUI = "SCM.TMS7.WebUI";
        public const string TmsWebApi = "SCM.TMS7.WebApi";
        public const string TmsApis = "SCM.TMS7.Apis";

        public const string WmsWebUI = "SCM.WMS7.WebUI";
        public const string WmsWebApi = "SCM.WMS7.WebApi";
        public const string WmsApis = "SCM.WMS7.Apis";

        public const string MobileWebApi = "SCM.Mobile.WebApi";
        public const string MobileApis = "SCM.Mobile.Apis";

        public const string MessageWebApi = "SCM.Message.WebApi";
        public const string MessageWebUI = "SCM.Message.WebUI";
        public const string MessageApis = "SCM.Message.Apis";

    }
}
