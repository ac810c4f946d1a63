using System.Collections.Generic;
using Quantum.Framework.Core.StandardLib.WCFEx.ToApi.Client.Attributes;
using Quantum.FrameWorkCore.EFEx.DynamicSearch;
using System.Linq.Expressions;
using System;

namespace SCM.RoleManage.Service.IService
{

    /// <summary>
    /// 标准接口格式
    /// </summary>
    /// <typeparam name="TSource">数据实体类</typeparam>
    public interface IBaseDataService<TSource>
    {
        /// <summary>
        /// 根据参数查询列表，访问 SignatureProfiles.json配置文件，如有区域性要求则自动添加筛选条件
        /// </summary>
        /// <typeparam name="TDestination"></typeparam>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        List<TDestination> GetQueryModeList<TDestination>(SearchParameters searchParameters);
        /// <summary>
        /// 根据参数查询列表，访问 SignatureProfiles.json 配置文件不做区域性标识控制或者其他控制
        /// </summary>
        /// <typeparam name="TDestination"></typeparam>
        /// <param name="searchParameters"></param>
        /// <returns></returns>
        List<TDestination> GetQueryModeListWithoutForceFilter<TDestination>(SearchParameters searchParameters);

        /// <summary>
        /// 获取编辑实体
        /// </summary>
        /// <typeparam name="TDestination"></typeparam>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        TDestination GetEditModel<TDestination>(params object[] keyValue);

        /// <summary>
        /// 通过主键删除
        /// </summary>
        /// <param name="keyValue"></param>
        void Delete(params object[] keyValue);

        /// <summary>
        /// 删除列表数据（其一个主键的列表）
        /// </summary>
        /// <param name="keyValues"></param>
        void Delete(List<object[]> keyValues);
        /// <summary>
        /// 使用Lamda自定义条件删除
        /// </summary>
        /// <param name="exp">删除条件</param>
        void Delete(Expression<Func<TSource, bool>> exp);
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="model">待保存的实体</param>
        /// <param name="keyValue">指定了主键，存在为修改功能，不存在，为新增功能</param>
        /// <returns></returns>
        TDestination SaveModel<TDestination>(TDestination model, params object[] keyValue);

        #region 新加业务接口,不会重载WCF生成的代码，不启用SignatureProfiles.json 配置的区域性条件
        /// <summary>
        /// 批量插入一组数据,数据类型必须是 TSource一致
        /// </summary>
        /// <typeparam name="TDestination"></typeparam>
        /// <param name="list"></param>
        void BatchInsert<TDestination>(List<TDestination> list);
        /// <summary>
        /// 获取指定某种类型的数据
        /// </summary>
        /// <typeparam name="TDestination"></typeparam>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        TDestination GetByID<TDestination>(params object[] keyValue);
        #endregion
    }
}
