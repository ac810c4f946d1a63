// SCM common SignalR results that the contracts name.
namespace SCM.Contract.Common.SignalR
{
    public class SignalRListResultDTO<T>
    {
    }
}
