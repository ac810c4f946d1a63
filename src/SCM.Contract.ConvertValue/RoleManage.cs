// The drop-down converter interfaces that the Quantum WebUI calls, one for each RoleManage converter.
using System.Collections.Generic;
using Quantum.FrameWorkCore.WebUI.AttributeTool;

namespace SCM.Contract.ConvertValue.RoleManage
{
    /// <summary>
    /// Each GetConvertDictionary interface here takes one string and returns a string-to-string
    /// Dictionary, the same shape that ExampleController.Convert invokes by name in its default
    /// branch, passing its param query value.
    /// </summary>
    public interface IConfigConvertChildDisplayDomainName
    {
        /// <summary>
        /// The interface sets no rule for a null or empty param, so each implementation decides
        /// what it returns then.
        /// </summary>
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConfigConvertChildDomain
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConfigConvertChildDomainName
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertAllDomain
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertBindableDomain
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertChildDomain
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertChildDomainName
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertChildDomainWithOutPublic
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertDataInventoryPlanStatus
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertDomain
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertListWHRight
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertModule
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertOwnerDomainRule
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertRoleID
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertRoleManageWhConfig
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertSysRule
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertTimeZone
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertWechatCustomerShowRule
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertWechatSysRule
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertWhConfig
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertWhConfigList
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertWHinfo
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IConvertWHinfoAll
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IDataInventoryStatusConvert
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IStyleConvert
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    public interface IUserIdentityConvert
    {
        Dictionary<string, string> GetConvertDictionary(string param);
    }

    /// <summary>
    /// Convert tests this case second, after IMaskValueSetting, so an object implementing both
    /// answers with the mask flag instead. The request's param goes unused here because
    /// GetCascadeData takes no argument.
    /// </summary>
    public interface IConvertDomainCascadeData
    {
        List<CascadeMultiSelectParams> GetCascadeData();
    }

    /// <summary>
    /// This has the same shape as IConvertDomainCascadeData but is a separate type; Convert tests
    /// it third, so an object implementing both is served by the earlier case.
    /// </summary>
    public interface IConvertDomainNameCascadeData
    {
        List<CascadeMultiSelectParams> GetCascadeData();
    }

    /// <summary>
    /// Convert checks this first in its switch: the request's param is passed as conditionCode, and
    /// the bool becomes the whole JSON body, true or false.
    /// </summary>
    public interface IMaskValueSetting
    {
        bool IsMaskValue(string conditionCode);
    }
}
