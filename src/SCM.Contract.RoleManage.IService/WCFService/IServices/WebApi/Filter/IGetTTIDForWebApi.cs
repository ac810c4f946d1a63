/*
 * Resolves a TTID string for a Web API request from its authorization filter context and auth
 * settings.
 */
using Microsoft.AspNetCore.Mvc.Filters;
using System;

namespace SCM.Contract.RoleManage.IService.Filter
{
    public interface IGetTTIDForWebApi
    {
        string GetTTID(WebApiAuthType authType, AuthFieldType fieldType, Type paramType, string propName, AuthorizationFilterContext authContext);
    }
}
