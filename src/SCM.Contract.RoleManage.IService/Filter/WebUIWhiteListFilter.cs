/*
 * Applies the anonymous-action whitelist to web UI requests. An [AllowAnonymous] action whose
 * CONTROLLER/ACTION path is not whitelisted for this application gets a 404. Before answering, the
 * filter also clears the response's Set-Cookie header and expires the SSID and NET_SessionId
 * cookies. The whitelist query is built inline and matches SSRFCheckFilter.GetApiWhiteList field
 * for field.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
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
    public class WebUIWhiteListFilter: Attribute, IAuthorizationFilter
    {

        public void OnAuthorization(AuthorizationFilterContext context)
        {
            var allowAnonymous = context.ActionDescriptor.EndpointMetadata.OfType<Microsoft.AspNetCore.Authorization.AllowAnonymousAttribute>().Any();
            if (allowAnonymous)
            {
               
                var controller = context.ActionDescriptor?.RouteValues["controller"].ToUpper();
                var action = context.ActionDescriptor?.RouteValues["action"].ToUpper();
                // Both parts are uppercased so they compare against the uppercased whitelist URLs,
                // for example "HOME/INDEX".
                var urlPath = (controller + "/" + action);
                //数据库中URL设计长度为50，需要保持长度的一致性
                urlPath = urlPath.Length > 50 ? urlPath.Substring(0, 50) : urlPath;

                var appName = GetAppName();
                var ttIds = new List<string>() { "PUBLIC" };
                var parameters = new SearchParameters();
                // The query fetches one page of up to 9999 rows, filtered to this APP_NAME and the
                // PUBLIC TTID.
                parameters.PageInfo.PageSize = 9999;
                parameters.QueryModel.Items.Add(new ConditionItem()
                {
                    Field = "APP_NAME",
                    Method = QueryMethod.Equal,
                    Value = appName
                });
                parameters.QueryModel.Items.Add(new ConditionItem()
                {
                    Field = "TTID",
                    Method = QueryMethod.In,
                    Value = ttIds.ToArray()
                });
                var apiWhiteList = UserInfoServiceProxy.GetInstance().GetApiWhiteList(parameters);
                if (!this.Valid(apiWhiteList, urlPath))
                {

                    LogEx.LogError($"接口白名单过滤=>APP_NAME:[{appName}]=>URL:[{urlPath}]");
                    // Blanking Set-Cookie first drops any cookies set earlier in this request. The
                    // Delete calls then add headers that expire the two session cookies in the
                    // browser.
                    context.HttpContext.Response.Headers["Set-Cookie"] = "";
                    context.HttpContext.Response.Cookies.Delete("SSID");
                    context.HttpContext.Response.Cookies.Delete("NET_SessionId");
                    context.Result= new ContentResult()
                    {
                        StatusCode = 404
                    };
                }
            }


        }

        private bool Valid(List<ApiWhiteListQueryDTO> apiAuthorization, string url)
        {
            var thisControllerUrl = url.Split('/')[1];
            var baseActionUrl = "*/"+thisControllerUrl;
            return apiAuthorization.Exists(m => m.URL.ToUpper() == url|| m.URL.ToUpper()== baseActionUrl);
        }


        private string GetAppName()
        {
            // The current AppDomain's friendly name is the value used for the APP_NAME filter.
            return AppDomain.CurrentDomain.FriendlyName;
        }
    }
   
}
