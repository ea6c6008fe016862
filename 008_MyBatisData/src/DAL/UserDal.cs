/*
 * Runs the iBATIS.NET mapped statements "Insert" and "Delete", passing a User as the parameter
 * object. Each operation turns the mapper's result into a bool.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;

using MyBatis.Data.Model;

namespace MyBatis.Data.DAL
{
    public class UserDal
    {
        public static SqlMapper _getsqlmapper = null;
        public ISqlMapper _getsqlManager = null;
        public UserDal()
        {
            DomSqlMapBuilder builder = new DomSqlMapBuilder();
            if (builder != null)
                //         在dao实例化的时候就执行了configue方法。
                _getsqlmapper = builder.Configure() as SqlMapper;
            _getsqlManager = Mapper.Instance();
        }

        public bool InsertUser(User u)
        {
            object newKey = _getsqlManager.Insert("Insert", u);
            // Parses the returned key's text, so "5" gives true and "0" gives false. Non-numeric
            // text makes int.Parse throw.
            return int.Parse(newKey.ToString()) > 0;
        }

        public bool DeleteUserByID(User u)
        {
            // Delete returns the affected row count, so true means at least one row was removed.
            return _getsqlManager.Delete("Delete", u) > 0;
        }
    }
}
