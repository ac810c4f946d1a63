// Stand-in for the Quantum framework's work context (Quantum.Framework), which can't be had: the host
// hands in its service provider, and the framework resolves the services the host registered from it.
using System;
using System.Threading;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Quantum.FrameWorkCore.CommonModels;

namespace Quantum.Framework
{
    public interface IAppUserLoginService
    {
        DTO_LOGIN_USER_INFO GetLoginUser(string userId);
    }

    public interface IWorkContext
    {
        T Resolve<T>();
    }

    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNotNullOrEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }
    }
}

namespace Quantum.Framework.DependencyManagements
{
    /// <summary>
    /// Marks a service that the host registers per request.
    /// </summary>
    public interface IScoped
    {
    }
}

namespace Quantum.Framework.QuantumContexts
{
    public static class Context
    {
        private static readonly AsyncLocal<IServiceProvider> services = new AsyncLocal<IServiceProvider>();

        /// <summary>
        /// The host's service provider for the current request or flow.
        /// </summary>
        public static IServiceProvider Services
        {
            get { return services.Value; }
            set { services.Value = value; }
        }

        public static T GetCurrentWorkContxt<T>() where T : class, IWorkContext
        {
            return new WorkContext() as T;
        }

        private class WorkContext : IWorkContext
        {
            public T Resolve<T>()
            {
                return Services.GetRequiredService<T>();
            }
        }
    }
}

namespace Quantum.Framework.Core.StandardLib.InternalIOC
{
    public class StandardToolFactory
    {
        public static StandardToolFactory ToolInstanst { get; } = new StandardToolFactory();

        /// <summary>
        /// The setting of that name in the host's configuration, or null.
        /// </summary>
        public string GetAppSetting(string name)
        {
            return Quantum.Framework.QuantumContexts.Context.Services?.GetService<IConfiguration>()?[name];
        }
    }
}
