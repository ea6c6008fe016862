/*
 * Reads products through an injected ISqlMapper. Callers must set Mapper before querying. Each
 * method hands the mapper a statement id, and the mapper turns the result rows into Product
 * objects.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using EntityModel;

namespace DataMapperStart
{
    public class ProductDao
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

        #region 产品列表查询
        /// <summary>
        /// 产品列表查询
        /// </summary>
        /// <returns></returns>
        public IList<Product> GetProductList()
        {
            // No parameter object is passed, so the statement id alone decides which rows are
            // returned.
            return Mapper.QueryForList<Product>("GetAllProducts", null);
        }
        #endregion

        /// <summary>
        /// 根据Id查询单个产品信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Product GetProductById(int id)
        {
            // The id is the statement's only parameter, and QueryForObject yields a single Product
            // for it.
            return Mapper.QueryForObject<Product>("GetProductById", id);

        }
    }
}
