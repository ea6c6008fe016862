/*
 * Checks ImportData on the SQLite file. A full import must be stored, and a failing import must
 * leave no rows. A transaction begun on one service must survive the building of another. Insert
 * must pick its statement from the object's type name.
 */
using System;
using Mono.Data.Sqlite;
using SqliteMyBatis.Domain;
using SqliteMyBatis.Service;
using Xunit;

namespace Sqlite.Tests
{
    /// <summary>
    /// Each test keys its rows apart, on the Area.db that run.sh creates beside the tests.
    /// </summary>
    public class ImportDataTests
    {
        private static long Count(string table, int id)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=|DataDirectory|Area.db"))
            {
                connection.Open();
                return (long)new SqliteCommand("SELECT COUNT(*) FROM " + table + " WHERE Id = " + id, connection).ExecuteScalar();
            }
        }

        [Fact]
        public void ImportBaseDataStoresTheThreeListsAndTheProvincesAreListed()
        {
            ImportData import = new ImportData();
            import.ImportBaseData(
                new[] { new Province { Id = 10, Name = "广东" } },
                new[] { new City { Id = 10, Name = "广州", ProvinceId = 10 } },
                new[] { new County { Id = 10, Name = "天河", CityId = 10 } });

            Assert.Contains(import.GetProvinceList(), p => p.Id == 10 && p.Name == "广东");
            Assert.Equal(1, Count("City", 10));
            Assert.Equal(1, Count("County", 10));
        }

        [Fact]
        public void ImportBaseDataStoresNothingWhenAnInsertFails()
        {
            ImportData import = new ImportData();
            County county = new County { Id = 20, Name = "越秀", CityId = 20 };

            // Passing the same county twice is expected to make the second county insert fail. The
            // province and city inserted before it must then be rolled back as well.
            Assert.ThrowsAny<Exception>(() => import.ImportBaseData(
                new[] { new Province { Id = 20, Name = "福建" } },
                new[] { new City { Id = 20, Name = "福州", ProvinceId = 20 } },
                new[] { county, county }));
            // Summing the three counts checks every table at once, since any row left behind makes
            // the sum nonzero.
            Assert.Equal(0, Count("Province", 20) + Count("City", 20) + Count("County", 20));
        }

        [Fact]
        public void AServiceBuiltDuringATransactionLeavesItRunning()
        {
            ImportData import = new ImportData();
            import.SqlMap.BeginTransaction();
            // Built while the transaction is open; it must not end that transaction, or the
            // rollback below would no longer undo the province.
            new ImportData();
            import.AddProvince(new Province { Id = 40, Name = "浙江" });
            import.SqlMap.RollBackTransaction();

            Assert.Equal(0, Count("Province", 40));
        }

        [Fact]
        public void InsertStoresADomainThroughTheStatementOfItsTypeName()
        {
            ImportData import = new ImportData();
            import.Insert(new Province { Id = 30, Name = "江苏" });

            // Province's statement is reached through Insert alone, so finding the row shows the
            // type name chose the right statement.
            Assert.Contains(import.GetProvinceList(), p => p.Id == 30 && p.Name == "江苏");
        }
    }
}
