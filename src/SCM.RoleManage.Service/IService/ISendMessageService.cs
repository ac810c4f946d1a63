/*
 * Declares a single operation that sends a message event from an event code and an event data
 * string.
 */
namespace SCM.RoleManage.Service.IService
{
    public interface ISendMessageService
    {
        void SendMessageEvent(string eventCode, string eventData);
    }
}
