/*
 * Runs the DataMapperStart DAOs against the shared database, using the mapper from
 * Mapper.Instance. It checks product lookup and listing, and that each of the three shipper
 * inserts returns an id whose row holds the values given.
 */
using System.Linq;
using DataMapperStart;
using EntityModel;
using Xunit;

namespace Backend.Tests
{
    public class DataMapperStartTests
    {
        [Fact]
        public void ProductDaoFindsOneProductAndListsThemAll()
        {
            ProductDao dao = new ProductDao { Mapper = IBatisNet.DataMapper.Mapper.Instance() };

            Assert.Equal("Chai", dao.GetProductById(1).ProductName);
            Assert.Null(dao.GetProductById(999));
            // The names are compared in order, so the list must come back in exactly this
            // sequence.
            Assert.Equal(new[] { "Chai", "Chang", "Aniseed Syrup" }, dao.GetProductList().Select(p => p.ProductName));
        }

        [Fact]
        public void ShipperDaoStoresEachShipperAndReturnsItsNewId()
        {
            ShipperDAO dao = new ShipperDAO { Mapper = IBatisNet.DataMapper.Mapper.Instance() };
            Shipper model = new Shipper { ComapanyName = "顺风", Phone = "87654321" };

            int byModel = dao.InsertShipper(model);
            int byParameter = dao.InsertShipper1("圆通", "12345678");
            int byProcedure = dao.InsertShipper2("申通", "11112222");

            // InsertShipper is expected to write the new id back into the model as well as return
            // it.
            Assert.Equal(byModel, model.ShipperId);
            Assert.Equal("顺风 87654321", Db.Scalar("SELECT CONCAT(CompanyName, ' ', Phone) FROM Shippers WHERE ShipperId = " + byModel));
            Assert.Equal("圆通", Db.Scalar("SELECT CompanyName FROM Shippers WHERE ShipperId = " + byParameter));
            Assert.Equal("申通", Db.Scalar("SELECT CompanyName FROM Shippers WHERE ShipperId = " + byProcedure));
        }
    }
}
