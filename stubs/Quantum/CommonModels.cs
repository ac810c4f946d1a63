// Stand-in for the Quantum framework's common models (Quantum.FrameWorkCore.CommonModels and
// Quantum.FrameWorkCore.BaseClass), which can't be had: the login user and the types the contracts name.
using System.Collections.Generic;

namespace Quantum.FrameWorkCore.CommonModels
{
    public class DTO_LOGIN_USER_INFO
    {
        public string TTID { get; set; }

        public string DomainName { get; set; }

        public List<string> AllDomain { get; set; } = new List<string>();

        public List<DTO_WMS_WAREHOUSE_INFO> WmsWareHouses { get; set; } = new List<DTO_WMS_WAREHOUSE_INFO>();

        public List<DTO_WMS_WAREHOUSE_INFO> WHRights { get; set; } = new List<DTO_WMS_WAREHOUSE_INFO>();

        public DTO_WMS_WAREHOUSE_INFO CurrentWmsWareHouse { get; set; }

        public List<DTO_WMS_WAREHOUSE_INFO> GetListWHRight()
        {
            return WHRights;
        }

        public List<DTO_WMS_WAREHOUSE_INFO> GetListWmsWareHouses()
        {
            return WmsWareHouses;
        }

        public DTO_WMS_WAREHOUSE_INFO GetCurrentWmsWareHouse()
        {
            return CurrentWmsWareHouse;
        }
    }

    public class DTO_WMS_WAREHOUSE_INFO
    {
        public string WH_GID { get; set; }

        public string WH_ID { get; set; }

        public string WH_NAME { get; set; }
    }

    public class OWNER_RIGHT
    {
    }

    public class CUSTOMER_RIGHT
    {
    }

    public class VENDOR_RIGHT
    {
    }

    public class SERVICE_PROVIDER_RIGHT
    {
    }
}

namespace Quantum.FrameWorkCore.CommonModels.ApiRequest
{
    public class Args<T>
    {
    }
}

namespace Quantum.FrameWorkCore.BaseClass
{
    public class ApiResult<T>
    {
    }
}
