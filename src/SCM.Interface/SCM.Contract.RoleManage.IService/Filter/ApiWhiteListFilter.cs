using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Quantum.Framework.Core.StandardLib.InternalIOC;
using Quantum.FrameWorkCore;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.HttpEx.Response;
using Quantum.FrameWorkCore.Log;
using SCM.Contract.RoleManage.IService.Proxy;
using SCM.RoleManage.DTO.Query;
using System;
using System.Collections.Generic;
using System.Web;

namespace SCM.Contract.RoleManage.IService.Filter
{
    public partial class ApiWhiteListFilter: Attribute, IAuthorizationFilter
    {

        private  bool Valid(List<ApiWhiteListQueryDTO> apiAuthorization, string url)
        {
            var thisControllerUrl = url.Split('/')[1];
            var baseActionUrl = "*/"+thisControllerUrl;
            return apiAuthorization.Exists(m => m.URL.ToUpper() == url || m.URL.ToUpper() == baseActionUrl);
        }


        private string GetAppName()
        {
            return AppDomain.CurrentDomain.FriendlyName;
        }
    }
}
