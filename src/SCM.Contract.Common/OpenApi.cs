// SCM common open API results that the contracts name.
namespace SCM.Contract.Common.OpenApi
{
    public class BatchDataOperateResponse
    {
    }
}
