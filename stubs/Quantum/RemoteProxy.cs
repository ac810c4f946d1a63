// Stand-in for the Quantum framework's remote service client (Quantum.FrameWorkCore.WCFEx.ToApi.Client),
// which can't be had: instead of calling the RoleManage server, every call of a contract is handed
// in-process to the service object that the host names at start-up.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Quantum.FrameWorkCore.WCFEx.ToApi.Client
{
    public static class RemoteProxy
    {
        /// <summary>
        /// The object that serves the contracts' calls: a method of the same name and parameter types.
        /// </summary>
        public static object Service { get; set; }

        public static T GetInstance<T>() where T : class
        {
            return DispatchProxy.Create<T, RemoteCall>();
        }

        public class RemoteCall : DispatchProxy
        {
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                var service = Service ?? throw new InvalidOperationException("RemoteProxy.Service is not set");
                var types = targetMethod.GetParameters().Select(p => p.ParameterType).ToArray();
                var method = service.GetType().GetMethod(targetMethod.Name, types);
                if (method == null || method.ReturnType != targetMethod.ReturnType)
                {
                    throw new NotSupportedException(targetMethod.DeclaringType.Name + "." + targetMethod.Name);
                }
                try
                {
                    return method.Invoke(service, args);
                }
                catch (TargetInvocationException ex)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    throw;
                }
            }
        }
    }
}
