/*
 * Serves three GET actions routed as controller/action. Ping always answers "pong" to anonymous
 * callers, and Fetch echoes url under an SSRFCheck attribute. Convert builds a type name from
 * name, signs userId in, creates that type and returns as JSON the result of whichever converter
 * method it offers.
 */
using System;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Quantum.FrameWorkCore.UserSession;
using SCM.Contract.ConvertValue.RoleManage;
using SCM.Contract.RoleManage.IService;
using SCM.Contract.RoleManage.IService.Filter;

namespace Example
{
    [Route("[controller]/[action]")]
    public class ExampleController : ControllerBase
    {
        [HttpGet]
        [AllowAnonymous]
        public string Ping()
        {
            return "pong";
        }

        [HttpGet]
        [SSRFCheck(ArgumentName = "url", Type = SSRFCheckArgumentType.String)]
        public string Fetch(string url)
        {
            // The url comes back unchanged; the SSRFCheck attribute above names this string
            // argument "url" for checking.
            return url;
        }

        /// <summary>
        /// The Quantum WebUI's part: signs userId in and answers what the converter named name gives.
        /// </summary>
        [HttpGet]
        public IActionResult Convert(string name, string param, string userId, string lang)
        {
            // With name "IConvertDomain" this looks up
            // SCM.Contract.RoleManage.IService.ConvertValue.IConvertDomain; GetType returns null
            // instead of throwing for an unknown name, so the next line answers 404.
            var type = typeof(AppUserLoginService).Assembly.GetType("SCM.Contract.RoleManage.IService.ConvertValue." + name);
            if (type == null)
            {
                return NotFound();
            }
            // Sign-in comes before the converter is created and called, so any login-user reads
            // they make see userId and lang.
            UserContext.SignIn(userId, lang);
            var converter = Activator.CreateInstance(type);
            switch (converter)
            {
                case IMaskValueSetting mask:
                    return new JsonResult(mask.IsMaskValue(param));
                case IConvertDomainCascadeData cascade:
                    return new JsonResult(cascade.GetCascadeData());
                case IConvertDomainNameCascadeData nameCascade:
                    return new JsonResult(nameCascade.GetCascadeData());
                default:
                    // The object matched none of the three interfaces, so its public
                    // GetConvertDictionary is found by name and called with param; a type without
                    // that method gets null from GetMethod, and the Invoke call then throws.
                    return new JsonResult(type.GetMethod("GetConvertDictionary").Invoke(converter, new object[] { param }));
            }
        }
    }
}
