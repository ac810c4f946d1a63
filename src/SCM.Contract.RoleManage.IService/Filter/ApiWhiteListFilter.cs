/*
 * Turns away [AllowAnonymous] actions that are not in the whitelist for this application,
 * answering 404 and logging the rejected path. The whitelist is loaded through
 * SSRFCheckFilter.GetApiWhiteList on each such request. Actions without AllowAnonymous pass
 * through unchecked.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Quantum.Framework.Core.StandardLib.InternalIOC;
using Quantum.FrameWorkCore;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.Log;
using SCM.Contract.RoleManage.IService.Proxy;
using SCM.RoleManage.DTO.Query;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace SCM.Contract.RoleManage.IService.Filter
{
    public partial class ApiWhiteListFilter: Attribute, IAuthorizationFilter
    {

        public void OnAuthorization(AuthorizationFilterContext context)
        {
            if (context.ActionDescriptor.EndpointMetadata.OfType<Microsoft.AspNetCore.Authorization.AllowAnonymousAttribute>().Any())
            {
                // The path is built in upper case, for example "ORDER/GETLIST" for controller
                // Order and action GetList.
                var urlPath = (context.ActionDescriptor.RouteValues["controller"] + "/" + context.ActionDescriptor.RouteValues["action"]).ToUpper();
                //数据库中URL设计长度为50，需要保持长度的一致性
                urlPath = urlPath.Length > 50 ? urlPath.Substring(0, 50) : urlPath;
                if (!this.Valid(SSRFCheckFilter.GetApiWhiteList(GetAppName()), urlPath))
                {
                    LogEx.LogError($"接口白名单过滤=>APP_NAME:[{GetAppName()}]=>URL:[{urlPath}]");
                    context.Result = new ContentResult()
                    {
                        StatusCode = 404
                    };
                }
            }
        }

        private  bool Valid(List<ApiWhiteListQueryDTO> apiAuthorization, string url)
        {
            var thisControllerUrl = url.Split('/')[1];
            var baseActionUrl = "*/"+thisControllerUrl;
            return apiAuthorization.Exists(m => m.URL.ToUpper() == url || m.URL.ToUpper() == baseActionUrl);
        }


        private string GetAppName()
        {
            // The current AppDomain's friendly name is used as the APP_NAME that the whitelist is
            // filtered by.
            return AppDomain.CurrentDomain.FriendlyName;
        }
    }
}
