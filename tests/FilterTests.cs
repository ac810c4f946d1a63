using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Quantum.FrameWorkCore.ExceptionEx;
using SCM.Contract.RoleManage.IService.Filter;
using SCM.RoleManage.DTO.Query;
using SCM.RoleManage.Stub;
using Xunit;
using static SCM.Contract.RoleManage.IService.Tests.RoleManageTestHost;

namespace SCM.Contract.RoleManage.IService.Tests
{
    /// <summary>
    /// Rows and settings come from StartWithWhiteList, so each test calls it first; one test calls
    /// it twice and gets the second table and settings.
    /// </summary>
    public class FilterTests : IStrictApiLoginFilter
    {
        public class UrlRequest
        {
            public string Url { get; set; }

            public string Callback { get; set; }
        }

        public bool Valid(string token)
        {
            return token == "good";
        }

        /// <summary>
        /// Both parameters are checked as plain strings; the test expects a bad "back" value to be
        /// rejected even when "url" is on the list.
        /// </summary>
        [SSRFCheck(ArgumentName = "url,back", Type = SSRFCheckArgumentType.String)]
        public void Fetch(string url, string back)
        {
        }

        /// <summary>
        /// The filter reads the Url and Callback properties of the request argument, and either one
        /// outside the list is rejected.
        /// </summary>
        [SSRFCheck(ArgumentName = "request", UrlPropName = "Url,Callback")]
        public void Post(UrlRequest request)
        {
        }

        /// <summary>
        /// The white list of this app (TTID PUBLIC): EXAMPLE/PING, */OPEN and one url; beside it rows of
        /// another tenant and of another app that must not count.
        /// </summary>
        private static void StartWithWhiteList(Dictionary<string, string> settings = null)
        {
            // The filters are expected to count only rows whose APP_NAME is the running app's
            // name, so the rows use it; the OtherApp row checks that another name does not count.
            var appName = AppDomain.CurrentDomain.FriendlyName;
            var tables = new RoleManageTables
            {
                WhiteList =
                {
                    new ApiWhiteListQueryDTO { URL = "Example/Ping", APP_NAME = appName, TTID = "PUBLIC" },
                    new ApiWhiteListQueryDTO { URL = "*/OPEN", APP_NAME = appName, TTID = "PUBLIC" },
                    new ApiWhiteListQueryDTO { URL = "https://www.example.com/", APP_NAME = appName, TTID = "PUBLIC" },
                    new ApiWhiteListQueryDTO { URL = "EXAMPLE/PRIVATE", APP_NAME = appName, TTID = "T1" },
                    new ApiWhiteListQueryDTO { URL = "EXAMPLE/OTHERAPP", APP_NAME = "OtherApp", TTID = "PUBLIC" }
                }
            };
            // The in-memory configuration carries the test's settings, such as StrictApiLogin;
            // with no settings it is empty.
            var services = new ServiceCollection()
                .AddSingleton<IConfiguration>(new ConfigurationBuilder().AddInMemoryCollection(settings ?? new Dictionary<string, string>()).Build())
                .AddSingleton<IStrictApiLoginFilter>(new FilterTests());
            Start(tables, null, services);
        }

        private static ActionContext Action(string action, bool allowAnonymous = false, string header = null, string cookie = null)
        {
            var http = new DefaultHttpContext();
            if (header != null)
            {
                http.Request.Headers["Token"] = header;
            }
            if (cookie != null)
            {
                // This sets the raw Cookie header, so "SSID=good" reaches the filter as cookie
                // SSID with value "good".
                http.Request.Headers.Cookie = cookie;
            }
            var descriptor = new ControllerActionDescriptor
            {
                RouteValues = { ["controller"] = "Example", ["action"] = action },
                EndpointMetadata = allowAnonymous ? new List<object> { new AllowAnonymousAttribute() } : new List<object>(),
                MethodInfo = typeof(FilterTests).GetMethod(action)
            };
            return new ActionContext(http, new RouteData(), descriptor);
        }

        /// <summary>
        /// A null result means the filter let the action through; a refusal shows up as a
        /// ContentResult with its status code and text.
        /// </summary>
        private static IActionResult Authorize(IAuthorizationFilter filter, ActionContext action)
        {
            var context = new AuthorizationFilterContext(action, new List<IFilterMetadata>());
            filter.OnAuthorization(context);
            return context.Result;
        }

        /// <summary>
        /// Console.Error is swapped because LogEx writes there; the finally restores it even when
        /// the filter throws BusinessException, and an empty return means nothing was logged.
        /// </summary>
        private static string Check(ActionContext action, Dictionary<string, object> arguments)
        {
            var log = new StringWriter();
            var error = Console.Error;
            Console.SetError(log);
            try
            {
                // The controller argument is null here, since this check uses only the action's
                // attributes and arguments.
                new SSRFCheckFilter().OnActionExecuting(new ActionExecutingContext(action, new List<IFilterMetadata>(), arguments, null));
            }
            finally
            {
                Console.SetError(error);
            }
            return log.ToString();
        }

        [Fact]
        public void WebUIWhiteListFilterAnswers404ToAnonymousActionsOutsideThisAppsPublicWhiteList()
        {
            StartWithWhiteList();
            var filter = new WebUIWhiteListFilter();

            Assert.Null(Authorize(filter, Action("Ping", true)));
            Assert.Null(Authorize(filter, Action("Open", true)));
            // Secret is not anonymous, so the white list is not consulted and the filter lets it
            // through.
            Assert.Null(Authorize(filter, Action("Secret")));
            Assert.Equal(404, ((ContentResult)Authorize(filter, Action("OtherApp", true))).StatusCode);

            // The row for Example/Private belongs to tenant T1, not PUBLIC, so it does not count
            // and the action gets a 404.
            var denied = Action("Private", true);
            Assert.Equal(404, ((ContentResult)Authorize(filter, denied)).StatusCode);
            var setCookie = string.Join("\n", denied.HttpContext.Response.Headers.SetCookie.ToArray());
            // The 404 also clears the SSID and NET_SessionId cookies by setting them empty.
            Assert.Contains("SSID=;", setCookie);
            Assert.Contains("NET_SessionId=;", setCookie);
        }

        [Fact]
        public void ApiWhiteListFilterAnswers404ToAnonymousActionsOutsideThisAppsPublicWhiteList()
        {
            StartWithWhiteList();
            var filter = new ApiWhiteListFilter();

            Assert.Null(Authorize(filter, Action("Ping", true)));
            Assert.Null(Authorize(filter, Action("Secret")));
            Assert.Equal(404, ((ContentResult)Authorize(filter, Action("Private", true))).StatusCode);
        }

        [Fact]
        public void StrictApiLoginFilterLetsOnlyValidTokensThrough()
        {
            // "ping" is lower case here, yet the test expects Ping to pass with no token.
            StartWithWhiteList(new Dictionary<string, string> { ["StrictApiLogin"] = "Y", ["AllowAnonymousStrictApiLogin"] = "ping,Health" });
            var filter = new StrictApiLoginFilter();

            Assert.Null(Authorize(filter, Action("Fetch", header: "good")));
            Assert.Null(Authorize(filter, Action("Fetch", cookie: "SSID=good")));
            Assert.Null(Authorize(filter, Action("Ping")));
            var missing = (ContentResult)Authorize(filter, Action("Fetch"));
            Assert.Equal(401, missing.StatusCode);
            Assert.Equal("The Token cannot be null", missing.Content);
            // The error text names the bad token and where it was read from, Headers or Cookies.
            Assert.Equal("Invalid Token:[bad]=>[Headers]", ((ContentResult)Authorize(filter, Action("Fetch", header: "bad"))).Content);
            Assert.Equal("Invalid Token:[bad]=>[Cookies]", ((ContentResult)Authorize(filter, Action("Fetch", cookie: "SSID=bad"))).Content);

            // With StrictApiLogin "N" the check is off, so a request with no token passes.
            StartWithWhiteList(new Dictionary<string, string> { ["StrictApiLogin"] = "N" });
            Assert.Null(Authorize(filter, Action("Fetch")));

            Assert.False(new Example.StrictApiTokenValidator(new ConfigurationBuilder().Build()).Valid(""));
        }

        [Fact]
        public void SSRFCheckFilterRejectsUrlsOutsideTheWhiteList()
        {
            StartWithWhiteList();

            // The URL differs from the white-list row only in case, and the test expects it to
            // pass without any log.
            Assert.Equal("", Check(Action("Fetch"), new Dictionary<string, object> { ["url"] = "HTTPS://WWW.EXAMPLE.COM/" }));
            Assert.Equal("Invalid URL Parameter:http://internal.example/admin", Assert.Throws<BusinessException>(() =>
                Check(Action("Fetch"), new Dictionary<string, object> { ["url"] = "https://www.example.com/", ["back"] = "http://internal.example/admin" })).Message);

            var request = new UrlRequest { Url = "https://www.example.com/", Callback = "https://www.example.com/" };
            Assert.Equal("", Check(Action("Post"), new Dictionary<string, object> { ["request"] = request }));
            request.Callback = "file:///etc/passwd";
            Assert.Equal("Invalid URL Parameter:file:///etc/passwd", Assert.Throws<BusinessException>(() => Check(Action("Post"), new Dictionary<string, object> { ["request"] = request })).Message);
        }
    }
}
