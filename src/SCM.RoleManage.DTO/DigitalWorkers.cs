// RoleManage digital-worker query and response that the contracts name.
namespace SCM.RoleManage.DTO.DigitalWorkers
{
    public class TenantDigitalWorkerPublishedDslQuery
    {
    }

    public class TenantDigitalWorkerPublishedDslResponse
    {
    }
}
