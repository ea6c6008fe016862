/*
 * Loads all people through the IBatisNet statement "SelectAllPerson", either as an untyped list or
 * as typed Person objects.
 */
using System.Collections.Generic;
using System.Collections;

using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.MappedStatements;

using Model;

namespace DAL
{
    public class DBAccess
    {
        /// <summary>
        /// Static, so every new instance rebuilds and replaces the one mapper shared by all
        /// instances.
        /// </summary>
        public static IBatisNet.DataMapper.ISqlMapper sqlMap = null;

        private string fileName = "sqlMap.Config";

        public DBAccess()
        {
            DomSqlMapBuilder builder = new DomSqlMapBuilder();
            sqlMap = builder.Configure(fileName);
        }

        public IList GetAllPerson()
        {
            // Uses the library's default mapper instead of sqlMap.
            return IBatisNet.DataMapper.Mapper.Instance().QueryForList("SelectAllPerson", null);
        }

        public IList<Person> GetAllPersonByEntity()
        {
            // Needs a constructed instance first, or sqlMap is still null.
            return sqlMap.QueryForList<Person>("SelectAllPerson", null);
        }

    }
}
