/*
 * Declares print-point storage and lookup: saving a list of incoming print-point records returns a
 * string result, and three SearchParameters-driven queries return print_point rows,
 * print_point_detail rows or query DTOs.
 */
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using Quantum.Framework.Core.StandardLib;
using SCM.RoleManage.DTO;
using SCM.RoleManage.DTO.Model;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ServiceModel;

namespace SCM.RoleManage.Service.IService
{
    [ServiceContract]
    public interface IPrintPointService
    {
        string SavePrintPoint(List<PrintPointDataIn> printQueueList);

        List<print_point> GetPrintPoint(SearchParameters parameters);

        List<print_point_detail> GetPrintPointDetail(SearchParameters parameters);

        List<DTOQueryPrintPoint> SearchPrintPoint(SearchParameters parameters);
    }
}
