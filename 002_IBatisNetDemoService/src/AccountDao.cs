/*
 * Looks up one account by id through the shared mapper's named statement, casting its object
 * result to Accounts.
 */
using IBatisNetDemo.Modal;
using SpringNet.IBLL;
using IBatisNetDemo.Dao;

namespace IBatisNetDemo.Service
{
    public class AccountDao : IAccount
    {

        public Accounts GetAccount(int id)
        {
            return (Accounts)Mapper.GetMaper.QueryForObject("sql_selectByid", id);
        }
    }
}
