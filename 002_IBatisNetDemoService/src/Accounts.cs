/*
 * Carries an account's id and name between the account service and the code that calls it.
 */
namespace IBatisNetDemo.Modal
{
    public class Accounts
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
