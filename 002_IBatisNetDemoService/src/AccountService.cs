/*
 * Runs named mapped statements through the shared mapper to insert an account, fetch one by id, or
 * list all.
 */
using System.Collections.Generic;
using IBatisNetDemo.Modal;
using IBatisNetDemo.Dao;

namespace IBatisNetDemo.Service
{
    public class AccountService
    {
        public int TestInsertOne(Accounts account)
        {
            // Insert's object result is unboxed straight to int, so it must hold a boxed int.
            return (int)Mapper.GetMaper.Insert("Account.sql_InsertOne", account);
        }

        public Accounts GetAccount(int id)
        {
            return (Accounts)Mapper.GetMaper.QueryForObject("sql_selectByid", id);
        }



        public IList<Accounts> GetAccountList()
        {
            return Mapper.GetMaper.QueryForList<Accounts>("sql_selectAll", null);
        }


    }
}
