/*
 * Declares an asynchronous lookup of version records for a list of system ID strings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SCM.RoleManage.DTO;

namespace SCM.RoleManage.Service.IService
{
      public interface IVersionService
      {
            Task<List<VersionDto>> GetVersion(List<string> sysIdList);
      }
}
