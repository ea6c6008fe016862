using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using SqliteMyBatis.Domain;

namespace SqliteMyBatis.Service.Base
{
    /// <summary>
    /// 所有Service类的基类
    /// </summary>
    public class BaseService
    {
        /// <summary>
        /// Each instance builds its own mapper, so a new instance leaves another's transaction in place.
        /// </summary>
        private SqlMapper sqlMap;

        /// <summary>
        /// 构造函数
        /// 初始化DataMapper
        /// </summary>
        public BaseService()
        {
            // DomSqlMapBuilder reads its default mapper configuration when Configure is called
            // without arguments.
            DomSqlMapBuilder builder = new DomSqlMapBuilder();
            sqlMap = (SqlMapper)builder.Configure();
        }

        public SqlMapper SqlMap
        {
            get
            {
                return sqlMap;
            }
        }

        public void Insert<T>(T domain)
        {
            string objName = domain.GetType().Name;
            sqlMap.Insert(objName + ".Insert", domain);
        }

    }
}
