/*
 * Checks the account page's post-back and the account service's insert, lookup and listing. It
 * also checks that Mapper.GetMaper hands out a new mapper once SqlMap.config is touched.
 */
using System;
using System.Diagnostics;
using System.IO;
using IBatisNetDemo.Dao;
using IBatisNetDemo.Modal;
using IBatisNetDemo.Service;
using Xunit;

namespace Backend.Tests
{
    public class AccountTests
    {
        [Fact]
        public void PageLoadsAccountOneAndPostsBack()
        {
            Assert.Contains("Textbox1", new Page("account/default.aspx").Post("Textbox1"));
        }

        [Fact]
        public void AccountServiceInsertsGetsAndListsAccounts()
        {
            AccountService service = new AccountService();
            int id = service.TestInsertOne(new Accounts { Name = "guest" });

            Assert.Equal("guest", service.GetAccount(id).Name);
            // Id 999 is taken to be absent, so a missing account is expected to come back as null
            // rather than throw.
            Assert.Null(service.GetAccount(999));
            Assert.Contains(service.GetAccountList(), a => a.Id == id && a.Name == "guest");
            Assert.Equal("admin", new AccountDao().GetAccount(1).Name);
        }

        [Fact]
        public void GetMaperBuildsANewMapperAfterItsConfigChanges()
        {
            IBatisNet.DataMapper.ISqlMapper before = Mapper.GetMaper;
            // Appending a space changes the file without changing its XML, so only a watch on the
            // file can make GetMaper return a different instance.
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlMap.config"), " ");
            Stopwatch watch = Stopwatch.StartNew();
            // Polls for up to ten seconds, because file change events arrive asynchronously.
            while (Mapper.GetMaper == before && watch.ElapsedMilliseconds < 10000)
                System.Threading.Thread.Sleep(100);
            Assert.NotSame(before, Mapper.GetMaper);
        }
    }
}
