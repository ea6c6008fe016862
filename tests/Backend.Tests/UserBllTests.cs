/*
 * Inserts a user, finds its id as the highest matching active row, and checks that deleting it
 * succeeds once and then reports false.
 */
using System;
using MyBatis.Data.BLL;
using Xunit;

namespace Backend.Tests
{
    public class UserBllTests
    {
        [Fact]
        public void InserUserStoresAnActiveUserAndDeleteUserByIDRemovesItOnce()
        {
            Assert.True(UserBll.InserUser("tom", "123"));
            int id = Convert.ToInt32(Db.Scalar("SELECT MAX(Id) FROM Users WHERE Name = 'tom' AND Password = '123' AND Status = 1"));

            Assert.True(UserBll.DeleteUserByID(id));
            Assert.False(UserBll.DeleteUserByID(id));
        }
    }
}
