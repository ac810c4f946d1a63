/*
 * Returns a fixed map of style setting codes to Chinese labels, ignoring param. Codes 10 to 17
 * cover logos, the login background image, QR codes and the system icon. Codes 20 to 24 cover
 * login page and button colours. Codes 30 to 70 cover title, access domain, filing info,
 * multilingual display, custom style and a custom login promo page.
 */
using System.Collections.Generic;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public class StyleConvert : SCM.Contract.ConvertValue.RoleManage.IStyleConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return new Dictionary<string, string>()
            {
                {"10", "系统LOGO" },
                {"11", "登录页面LOGO" },
                {"12", "登录页背景图片" },
                {"13", "TMS云二维码" },
                {"14", "TMS云(司机)二维码" },
                {"15", "WMS云二维码" },
                {"16", "全程跟踪(客户)二维码" },
                {"17", "系统图标" },
                {"20", "登录页背景颜色" },
                {"21", "登录按钮字体颜色" },
                {"22", "登录按钮背景颜色" },
                {"23", "鼠标浮动在登录按钮时字体颜色" },
                {"24", "鼠标浮动在登录按钮时背景颜色" },
                {"30", "系统标题" },
                {"35", "访问域名" },
                {"40", "备案信息" },
                {"45", "多语言显示" },
                {"50","自定义样式" },
                {"70","自定义登录宣传页" }
            };
        }
    }
}
