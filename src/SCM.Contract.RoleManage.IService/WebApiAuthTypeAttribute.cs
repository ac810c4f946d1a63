/*
 * Tags one action method with an auth type, plus the field kind, parameter type and property name
 * to use. All four values are fixed at construction, and the last three default to String, null
 * and null. Overriding methods inherit the attribute.
 */
using System;

namespace SCM.Contract.RoleManage.IService
{
    [AttributeUsage(
        AttributeTargets.Method,
        AllowMultiple = false, Inherited = true)
    ]
    public class WebApiAuthTypeAttribute : Attribute
    {
        public WebApiAuthType AuthType { get; }

        public AuthFieldType FieldType { get; }
        public Type ParamTpye { get; }

        public string PropName{ get; }
        public WebApiAuthTypeAttribute(WebApiAuthType authType,AuthFieldType fieldType=AuthFieldType.String,Type paramTpye =null,string fieldName=null)
        {
            this.AuthType = authType;
            this.FieldType = fieldType;
            this.ParamTpye = paramTpye;
            PropName = fieldName;
        }
    }

}
