// Stand-in for the Quantum framework's user session (Quantum.FrameWorkCore.UserSession), which can't be
// had: the host signs a user in for the current request or flow, and the user is loaded through the
// IAppUserLoginService that the host registered.
using System.Threading;
using Quantum.Framework;
using Quantum.Framework.QuantumContexts;
using Quantum.FrameWorkCore.CommonModels;

namespace Quantum.FrameWorkCore.UserSession
{
    public static class UserContext
    {
        public const string DefaultLanguage = "zh-CN";

        private static readonly AsyncLocal<string[]> signedIn = new AsyncLocal<string[]>();

        /// <summary>
        /// Signs userId in, with its language, for the current request or flow; null signs out.
        /// </summary>
        public static void SignIn(string userId, string language = null)
        {
            signedIn.Value = userId == null ? null : new[] { userId, language };
        }

        public static bool IsLogin()
        {
            return signedIn.Value != null;
        }

        public static DTO_LOGIN_USER_INFO GetLoginUser()
        {
            if (!IsLogin())
            {
                return null;
            }
            return Context.GetCurrentWorkContxt<IWorkContext>().Resolve<IAppUserLoginService>().GetLoginUser(signedIn.Value[0]);
        }

        public static string GetUserLanguages()
        {
            return signedIn.Value?[1] ?? DefaultLanguage;
        }
    }
}
