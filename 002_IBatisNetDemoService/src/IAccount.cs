/*
 * Declares an interface that looks up one account by its integer id.
 */
using IBatisNetDemo.Modal;

namespace SpringNet.IBLL
{
    public interface IAccount
    {
        Accounts GetAccount(int id);
    }
}
