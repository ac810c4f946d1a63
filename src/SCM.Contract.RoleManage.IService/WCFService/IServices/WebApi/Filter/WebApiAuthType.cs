using System;

namespace SCM.Contract.RoleManage.IService
{
    /// <summary>
    /// Each value is a distinct bit, so test members with HasFlag or masks rather than equality.
    /// </summary>
    [Flags]
    public enum AuthFieldType
    {
        Token = 1,
        ApiKey = 2,
        TTID = 4,
        Password = 8,
        /// <summary>
        /// None is 16, not 0, so a default AuthFieldType of 0 matches no named member.
        /// </summary>
        None = 16,
        String = 32
    }
    /// <summary>
    /// Forbidden is 0, so an unset WebApiAuthType defaults to forbidden.
    /// </summary>
    public enum WebApiAuthType
    {
        /// <summary>
        /// 禁止使用
        /// </summary>
        Forbidden = 0,

        /// <summary>
        /// 通过传入的Object获取TTID
        /// </summary>
        Object = 1,

        /// <summary>
        /// Api入参获取TTID或授权企业ID
        /// </summary>
        ApiParameter = 2,

        /// <summary>
        /// 请求上下文中的参数
        /// </summary>
        Query = 3,

        /// <summary>
        /// 匿名授权
        /// </summary>
        Anonymous = 4,

        /// <summary>
        /// 请求头中获取Token
        /// </summary>
        Headers = 5,

        /// <summary>
        /// 从上下文获取信息
        /// </summary>
        FromUserContext = 6,

        /// <summary>
        /// 危险！怎么搞定TTID在AOP？请联系管理员！
        /// 该值仅用于测试临时的方案，生产环境下禁止使用
        /// </summary>
        Danger = 7,

        /// <summary>
        /// 从当前SessionItem中获取TTID
        /// </summary>
        RequestItem = 8,
    }
}
