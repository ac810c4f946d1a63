/*
 * Three argument kinds, URL, Object and String, valued 0, 1 and 2.
 */
using Microsoft.AspNetCore.Mvc;
using System;

namespace SCM.Contract.RoleManage.IService.Filter
{
    public enum SSRFCheckArgumentType
    {
        URL,
        Object,
        String
    }
}
