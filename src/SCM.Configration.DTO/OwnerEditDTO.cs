// SCM configuration DTO that the contracts name.
namespace SCM.Configration.DTO.Edit
{
    public class OwnerEditDTO
    {
    }
}
