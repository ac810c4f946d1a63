/*
 * Before an action runs, checks that the URL-like arguments named by an SSRFCheckAttribute on the
 * action method appear in the application's whitelist. A string argument, or a property of an
 * object argument, is lowercased, cut to 50 characters and compared for equality with each
 * whitelisted URL. If nothing matches, a BusinessException is thrown. GetApiWhiteList, which loads
 * the public entries for the current APP_NAME, is shared with ApiWhiteListFilter. Actions without
 * the attribute are not checked.
 */
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc.Filters;
using Quantum.FrameWorkCore;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;
using Quantum.FrameWorkCore.ExceptionEx;
using Quantum.FrameWorkCore.Log;
using SCM.Contract.RoleManage.IService.Proxy;
using SCM.RoleManage.DTO.Query;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SCM.Contract.RoleManage.IService.Filter
{
    /// <summary>
    /// SSRF攻击检查
    /// </summary>
    public class SSRFCheckFilter : IActionFilter
    {  
        public void OnActionExecuting(ActionExecutingContext context)
        {
            try
            {

                var descriptor = context.ActionDescriptor as ControllerActionDescriptor;
                var attribute = descriptor?.MethodInfo.GetCustomAttribute<SSRFCheckAttribute>();
                if (attribute == null)
                {
                    return;
                }

                // The whitelist is loaded only after the attribute is found, so unmarked actions
                // cost no remote call.
                var apiWhiteList = GetApiWhiteList(AppDomain.CurrentDomain.FriendlyName);
                var argumentList = context.ActionArguments;

                if (attribute.Type == SSRFCheckArgumentType.String)
                {
                    /*当前约定参数格式： 多参数应用情形
                     * 1):参数名：paramName
                     * 2):当前参数： 查询条件或普通字符串
                     * 格式： paramName=paraUrl
                     * 规定，当多个参数时，同一个参数名称的字段只能存在1条
                    */
                    var argumentLists = attribute.ArgumentName.Contains(",")
                        ? attribute.ArgumentName.Split(',')
                        : new string[] { attribute.ArgumentName };
                    // Each comma-separated name is checked on its own. Names that are absent from
                    // the action's arguments are skipped rather than rejected.
                    foreach (var subArg in argumentLists)
                    {
                        if (argumentList.TryGetValue(subArg, out var item))
                        {
                            // For example, a 60-character value is lowercased and only its first
                            // 50 characters are compared. Whitelist URLs longer than 50 characters
                            // can therefore never match.
                            var paraUrlString = item.ToString().ToLower().Length > 50
                                ? item.ToString().ToLower().Substring(0, 50)
                                : item.ToString().ToLower();
                            if (!apiWhiteList.Exists(a => a.URL.ToLower()== paraUrlString))
                            {
                                throw new BusinessException(string.Format("Invalid URL Parameter:{0}",item));
                            }
                        }
                    }
                }
                else if (attribute.Type == SSRFCheckArgumentType.Object)
                {
                    // If the object argument is missing, there is nothing to check.
                    if (!argumentList.TryGetValue(attribute.ArgumentName, out var item))
                    {
                        return;
                    }
                    var type = item.GetType();
                    var argumentLists = attribute.UrlPropName.Contains(",")
                        ? attribute.UrlPropName.Split(',')
                        : new string[] { attribute.UrlPropName };
                    foreach (var subArg in argumentLists)
                    {
                        // Property names that do not exist on the runtime type are skipped.
                        // Inherited public properties are found as well.
                        var property = type.GetProperty(subArg,BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
                        if (property == null) continue;
                        var propValue = property.GetValue(item);

                        var paraUrlString = propValue.ToString().ToLower().Length > 50
                            ? propValue.ToString().ToLower().Substring(0, 50)
                            : propValue.ToString().ToLower();
                       
                        

                        if (!apiWhiteList.Exists(a => a.URL.ToLower() == paraUrlString))
                        {
                            throw new BusinessException(string.Format("Invalid URL Parameter:{0}", propValue));
                        }
                    }
                }

               
            }
            catch (Exception ex)
            {
                // Every exception is logged, but only BusinessException is rethrown. Any other
                // error during the check is swallowed, and the action still runs.
                LogEx.LogInfo("SSRFCheckFilter=>" + ex.Message);
                LogEx.LogError(ex);
                if (ex is BusinessException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks the remote user-info service for whitelist rows where APP_NAME equals appName and
        /// TTID is in {"PUBLIC"}, fetched as one page of up to 9999 rows.
        /// </summary>
        internal static List<ApiWhiteListQueryDTO> GetApiWhiteList(string appName)
        {
            var ttIds = new List<string>() { "PUBLIC" };
            var parameters = new SearchParameters();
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
            return UserInfoServiceProxy.GetInstance().GetApiWhiteList(parameters);
        }

        /// <summary>
        /// Nothing happens after the action; all the checking is done before it runs.
        /// </summary>
        public void OnActionExecuted(ActionExecutedContext context)
        {
          
        }
    }
   
}
