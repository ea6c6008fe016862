/*
 * Drives the person page through its buttons, each post sending the name and password fields, and
 * reads results out of the returned HTML. It also compares DBAccess's two listings with a direct
 * count of the Person table.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DAL;
using Model;
using Xunit;

namespace Backend.Tests
{
    public class PersonTests
    {
        /// <summary>
        /// The greedy, single-line pattern spans from the first &lt;table to the last
        /// &lt;/table&gt;, so comparisons cover the whole grid area.
        /// </summary>
        private static string Grid(string html)
        {
            return Regex.Match(html, "<table.*</table>", RegexOptions.Singleline).Value;
        }

        [Fact]
        public void PageInsertsListsUpdatesFindsAndDeletesPersons()
        {
            Page page = new Page("person/Default.aspx");
            page.Post("btnInsert", "ann", "a1");
            page.Post("btnInsert", "ben", "b1");
            Assert.Contains("<td>ann</td><td>a1</td>", page.Post("btnSelect"));
            // page.Html still holds the response of the last post, the select above, so no new
            // request is needed.
            Assert.Contains("<td>ben</td><td>b1</td>", page.Html);

            page.Post("btnUpdate", "ann", "a2");
            string found = Grid(page.Post("btnSelectByPassword", "", "a2"));
            Assert.Contains("<td>ann</td><td>a2</td>", found);
            Assert.DoesNotContain("<td>ben</td>", found);
            // A password with no match must leave the grid exactly as the previous search showed
            // it.
            Assert.Equal(found, Grid(page.Post("btnSelectByPassword", "", "nobody")));

            page.Post("btnDelete", "ann", "a1");
            // Deleting with the old password a1 must leave ann, whose password is now a2, in the
            // list.
            Assert.Contains("<td>ann</td>", page.Post("btnSelect"));
            page.Post("btnDelete", "ann", "a2");
            page.Post("btnDeleteByPassword", "", "b1");
            string all = page.Post("btnSelect");
            Assert.DoesNotContain("<td>ann</td>", all);
            Assert.DoesNotContain("<td>ben</td>", all);
        }

        [Fact]
        public void PageInsertsAndSelectsThroughTheProcedures()
        {
            Page page = new Page("person/Default.aspx");
            page.Post("btnPrcInsert", "cat", "c1");
            // The run of digits at the very start of the response is taken as the new row's id.
            string id = Regex.Match(page.Post("btnPrcInsertBack"), "^[0-9]+").Value;
            // The row with that id is expected to be named sampleuser, not the name of any row
            // posted earlier.
            Assert.Equal("sampleuser", Db.Scalar("SELECT Name FROM Person WHERE ID = " + id));
            Assert.Contains("<td>cat</td><td>c1</td>", page.Post("btnPrcSelect", "cat"));
        }

        [Fact]
        public void DBAccessListsAllPersonsUntypedAndTyped()
        {
            DBAccess access = new DBAccess();
            // MySqlConnector returns COUNT(*) as a long, hence the cast and the long comparisons
            // below.
            long count = (long)Db.Scalar("SELECT COUNT(*) FROM Person");

            Assert.Equal(count, access.GetAllPerson().Count);
            IList<Person> persons = access.GetAllPersonByEntity();
            Assert.Equal(count, persons.Count);
            Assert.Contains(persons, p => p.Name == "admin" && p.Password == "admin");
        }
    }
}
