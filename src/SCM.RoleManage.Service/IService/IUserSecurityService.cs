using SCM.RoleManage.DTO;
using System.ServiceModel;

namespace SCM.RoleManage.Service.IService
{
	/// <summary>
	/// string[] is registered as a known type so the WCF data contract serializer accepts string
	/// arrays carried where the declared type does not name them.
	/// </summary>
	[ServiceContract]
	[ServiceKnownType(typeof(string[]))]
	public interface IUserSecurityService
	{
		/// <summary>
		/// 获取 平台次数预警限制 配置
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		int GetPasswordExpiredWarningSetting();

		/// <summary>
		/// 获取 图形验证码触发 设置
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		int GetImgVerifOnFailCountSetting(string ttid);

		/// <summary>
		/// 获取平台的用户安全设置
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		UserSecurityQueryDTO GetUserSecurity(string ttid = null);

		/// <summary>
		/// 获取平台的 密码有效天数 设置
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		decimal GetPasswordExpiredDaysSetting();

		/// <summary>
		/// 获取平台配置的不活跃账户关闭时间
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		int GetDaysSinceLastLoginSetting(string ttid);

		/// <summary>
		/// 按平台规则检查密码是否合法
		/// </summary>
		/// <param name="password"></param>
		[OperationContract]
		void CheckPasswordByRule(string password);

		/// <summary>
		/// 获取平台配置的账户锁定时间
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		int GetAccountLockMinuteSetting(string ttid);

		/// <summary>
		/// 获取平台配置的账户无操作超时时间
		/// </summary>
		/// <returns></returns>
		[OperationContract]
		int GetAccountTimeoutHourSetting();

		/// <summary>
		/// Unlike the numeric settings above, this one comes back as a string, so callers have to
		/// interpret its value themselves.
		/// </summary>
		[OperationContract]
		string GetFirstLoginPasswordChangeSetting();
	}
}
