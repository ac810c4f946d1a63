/*
 * Starts the example web host. It adds the four RoleManage filters to every controller and
 * registers AppUserLoginService per request and the token validator as a singleton. It points
 * RemoteProxy at an in-process RoleManage service built from a JSON data file. It also puts each
 * request's service provider into the framework context before the controllers run.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Quantum.Framework;
using Quantum.Framework.QuantumContexts;
using Quantum.FrameWorkCore.WCFEx.ToApi.Client;
using SCM.Contract.RoleManage.IService;
using SCM.Contract.RoleManage.IService.Filter;
using SCM.RoleManage.Stub;

namespace Example
{
    /// <summary>
    /// The library's example: an ASP.NET Core app that does the host's part for the four filters and the
    /// drop-down converters, on the RoleManage stand-in.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddControllers(options =>
            {
                options.Filters.Add(new WebUIWhiteListFilter());
                options.Filters.Add(new ApiWhiteListFilter());
                options.Filters.Add(new StrictApiLoginFilter());
                options.Filters.Add(new SSRFCheckFilter());
            });
            builder.Services.AddScoped<IAppUserLoginService, AppUserLoginService>();
            builder.Services.AddSingleton<IStrictApiLoginFilter, StrictApiTokenValidator>();

            // RoleManageData names the data file relative to the app's output folder; if the
            // setting is missing, Path.Combine gets null and start-up fails with
            // ArgumentNullException.
            var dataFile = Path.Combine(AppContext.BaseDirectory, builder.Configuration["RoleManageData"]);
            // This has to be set before the first request, because RemoteProxy throws
            // InvalidOperationException for any contract call while Service is null.
            RemoteProxy.Service = new RoleManageService(RoleManageTables.Load(dataFile));

            var app = builder.Build();
            // Context.Services is AsyncLocal, so setting it here reaches the rest of this
            // request's flow; UserContext and the app-setting lookup resolve through it and find
            // no provider without this step.
            app.Use(async (context, next) =>
            {
                Context.Services = context.RequestServices;
                await next();
            });
            app.MapControllers();
            app.Run();
        }
    }

    /// <summary>
    /// The host's own token check for StrictApiLoginFilter: the tokens listed in StrictApiTokens.
    /// </summary>
    public class StrictApiTokenValidator : IStrictApiLoginFilter
    {
        private readonly IConfiguration configuration;

        public StrictApiTokenValidator(IConfiguration configuration)
        {
            this.configuration = configuration;
        }

        public bool Valid(string token)
        {
            // A missing setting gives an empty list, so every token is refused; empty entries are
            // dropped, so "a,,b" allows only "a" and "b" and an empty token never matches; entries
            // are not trimmed, so "a, b" allows " b" but not "b".
            return (configuration["StrictApiTokens"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Contains(token);
        }
    }
}
