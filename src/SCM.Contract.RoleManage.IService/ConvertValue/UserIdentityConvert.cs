/*
 * Returns a fixed map of identity codes 10 to 50 to Chinese labels for customer, carrier, system
 * user, supplier and cargo owner; param is ignored.
 */
using System.Collections.Generic;

namespace SCM.Contract.RoleManage.IService.ConvertValue
{
    public  class UserIdentityConvert : SCM.Contract.ConvertValue.RoleManage.IUserIdentityConvert
    {
        public Dictionary<string, string> GetConvertDictionary(string param)
        {
            return new Dictionary<string, string>()
            {
                {"10", "客户" },
                {"20", "承运商" },
                {"30", "系统用户" },
                {"40", "供应商" },
                {"50", "货主" },
            };
        }
    }
}
