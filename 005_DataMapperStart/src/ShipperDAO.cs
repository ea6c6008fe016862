/*
 * Inserts shipper rows through an injected ISqlMapper, which must be set before any call. There
 * are three entry points: one passes a Shipper model, one passes a dictionary of named parameters,
 * and one passes the same dictionary to a statement whose result is read as an int. Each returns
 * an int taken from the mapper's result.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using EntityModel;

namespace DataMapperStart
{
    public class ShipperDAO
    {
        #region 声明实体变量
        private ISqlMapper _Mapper = null;
        /// <summary>
        /// Set/Get IsqlMapper实现的实例
        /// </summary>
        public ISqlMapper Mapper
        {
            get { return _Mapper; }
            set { _Mapper = value; }
        }
        #endregion

        #region 装货公司信息插入
        /// <summary>
        /// 装货公司信息插入
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int InsertShipper(Shipper model)
        {
            //必须强制int类型转换
            return (int)Mapper.Insert("insertShipperByModel", model);
        }

        #endregion
        #region 装货公司信息插入（带参数）
        /// <summary>
        /// 装货公司信息插入（带参数）
        /// </summary>
        /// <param name="companyName"></param>
        /// <param name="phone"></param>
        public int InsertShipper1(string companyName, string phone)
        {
            IDictionary<string, object> paramName = new Dictionary<string, object>();
            // The dictionary keys are the parameter names the mapped statement looks up, so their
            // spelling must match the statement exactly.
            paramName.Add("comapanyname", companyName);
            paramName.Add("phone", phone);
            // Insert returns object, so the result is unboxed to int. That cast throws if the
            // mapper returns null or a non-int value.
            return (int)Mapper.Insert("insertShipperByParameter1", paramName);
        }
        #endregion
        #region 装货公司信息插入（存储过程）
        /// <summary>
        /// 装货公司信息插入（存储过程）
        /// </summary>
        /// <param name="companyName"></param>
        /// <param name="phone"></param>
        public int InsertShipper2(string companyName, string phone)
        {
            IDictionary<string, object> paramName = new Dictionary<string, object>();
            paramName.Add("comapanyname", companyName);
            paramName.Add("phone", phone);
            // Unlike the Insert calls, this reads the statement's single result row as an int
            // through QueryForObject.
            return Mapper.QueryForObject<int>("insertShipperByParameter2", paramName);
        }
        #endregion


    }
}
