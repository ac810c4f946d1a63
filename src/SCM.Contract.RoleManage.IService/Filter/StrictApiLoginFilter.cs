/*
 * Applies only when the StrictApiLogin app setting is "Y". Every action not listed in
 * AllowAnonymousStrictApiLogin must then carry a token, taken from the Token header or else from
 * the SSID cookie. The request gets a 401 if the token is missing, or if the IStrictApiLoginFilter
 * resolved from the work context rejects it.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Quantum.Framework;
using Quantum.Framework.QuantumContexts;
using Quantum.Framework.Core.StandardLib.InternalIOC;
using Quantum.FrameWorkCore.Log;
using System;
using System.Linq;

namespace SCM.Contract.RoleManage.IService.Filter
{
    /// <summary>
    /// 严格过滤机制
    /// </summary>
    public class StrictApiLoginFilter: IAuthorizationFilter
    {

        public void OnAuthorization(AuthorizationFilterContext context)
        {
            var strictApiLogin = StandardToolFactory.ToolInstanst.GetAppSetting("StrictApiLogin");
            if (strictApiLogin==null || strictApiLogin !="Y")
            {
                //配置为非严格登陆策略，则跳过
                return;
            }
            var currentAction = context.ActionDescriptor?.RouteValues["action"].ToUpper();
            
            //1.白名单设置
            var anonymousActions = StandardToolFactory.ToolInstanst.GetAppSetting("AllowAnonymousStrictApiLogin");
            if (anonymousActions.IsNotNullOrEmpty())
            {
                // Matching is case-insensitive through ToUpper, but the names are not trimmed. The
                // setting must therefore be written like "Login,Logout", without spaces.
                var anonymousActionLists = anonymousActions.Split(',').Select(a => a.ToUpper());
                if (anonymousActionLists.Contains(currentAction))
                {
                    return;
                }
            }
            //Header
            var token = string.Empty;
            if (!context.HttpContext.Request.Headers.TryGetValue("Token", out var strToken))
            {
                //Cookies
                token = context.HttpContext.Request.Cookies?.FirstOrDefault(x => x.Key == "SSID").Value;
                if (token == null)
                {
                    //Cookies,Header都为空，则不允许调用任何Api!
                    context.Result = new ContentResult()
                    {
                        StatusCode = 401,
                        Content = "The Token cannot be null"
                    };
                    return;
                }

            }

            // An empty token means the header branch ran. In that case the header value is used
            // and the source is reported as Headers.
            var paraToken= token.IsNullOrEmpty() ? strToken.ToString() : token;
            var requestTokenSource = token.IsNullOrEmpty() ? "Headers" : "Cookies";
            var valid=Context.GetCurrentWorkContxt<IWorkContext>().Resolve<IStrictApiLoginFilter>().Valid(paraToken);
            if (!valid)
            {
                // The response message echoes the token, while the log line records only its
                // source.
                var errorMsg = $"Invalid Token:[{paraToken}]=>[{requestTokenSource}]";
                LogEx.LogError($"Invalid Token=>[{requestTokenSource}]");
                context.Result = new ContentResult()
                {
                    StatusCode = 401,
                    Content = errorMsg
                };
            }
           
        }
    }
}
