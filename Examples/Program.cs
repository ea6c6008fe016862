/*
 * Console run that exercises three data libraries in turn and prints each result. It lists persons
 * twice, once untyped and once as Person objects. It inserts an account, reads it back and lists
 * all accounts. It then inserts two users and deletes one by id.
 */
using System;
using DAL;
using IBatisNetDemo.Modal;
using IBatisNetDemo.Service;
using Model;
using MyBatis.Data.BLL;

namespace Examples
{
    /// <summary>
    /// Calls the MariaDB libraries and prints what they return: DBAccess (003), AccountService (002), UserBll (008).
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            DBAccess access = new DBAccess();
            Console.WriteLine("GetAllPerson: {0} persons", access.GetAllPerson().Count);
            foreach (Person person in access.GetAllPersonByEntity())
            {
                Console.WriteLine("GetAllPersonByEntity: {0} {1}", person.ID, person.Name);
            }

            AccountService service = new AccountService();
            // The id returned here feeds GetAccount on the next line, so that read looks up the
            // row just inserted.
            int id = service.TestInsertOne(new Accounts { Name = "guest" });
            Console.WriteLine("TestInsertOne: {0}", id);
            Console.WriteLine("GetAccount({0}): {1}", id, service.GetAccount(id).Name);
            foreach (Accounts account in service.GetAccountList())
            {
                Console.WriteLine("GetAccountList: {0} {1}", account.Id, account.Name);
            }

            Console.WriteLine("InserUser(tom): {0}", UserBll.InserUser("tom", "123"));
            Console.WriteLine("InserUser(jerry): {0}", UserBll.InserUser("jerry", "456"));
            // Deletes id 1 whatever ids the two inserts above received, and prints whatever
            // DeleteUserByID reports.
            Console.WriteLine("DeleteUserByID(1): {0}", UserBll.DeleteUserByID(1));
        }
    }
}
