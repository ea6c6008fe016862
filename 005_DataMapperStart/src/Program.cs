/*
 * Runs a console demo on the shared mapper: it prints product 1's name, lists every product's id
 * and name, then inserts one shipper through the QueryForObject variant.
 */
using System;
using System.Collections.Generic;
using EntityModel;
using IBatisNet.DataMapper;

namespace DataMapperStart
{
    class Program
    {


        static void Main(string[] args)
        {
            //查询单个产品信息
            ProductDao dao = new ProductDao();
            // Both DAOs start with a null Mapper, so each one is given the mapper instance before
            // its first call.
            dao.Mapper = IBatisNet.DataMapper.Mapper.Instance();
            Product model = dao.GetProductById(1);
            Console.WriteLine(model.ProductName);
            Console.WriteLine();

            //循环遍历
            IList<Product> list = dao.GetProductList();
            foreach (Product item in list)
            {
                Console.WriteLine("Product Id: {0}, Name: {1}", item.ProductId, item.ProductName);
            }
            Console.WriteLine();


            //insert 数据
            ShipperDAO shipperDAO = new ShipperDAO();
            shipperDAO.Mapper = IBatisNet.DataMapper.Mapper.Instance();

            // The returned int is not used here.
            shipperDAO.InsertShipper2("顺风", "87654321");


        }
    }
}
