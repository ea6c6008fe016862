using System;
using SqliteMyBatis.Domain;
using SqliteMyBatis.Service;

namespace SqliteExample
{
    /// <summary>
    /// Imports two provinces, each with a city and a county, through ImportData (009), then lists the provinces.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            ImportData import = new ImportData();
            import.ImportBaseData(
                new[] { new Province { Id = 1, Name = "广东" }, new Province { Id = 2, Name = "浙江" } },
                new[] { new City { Id = 1, Name = "广州", ProvinceId = 1 }, new City { Id = 2, Name = "杭州", ProvinceId = 2 } },
                new[] { new County { Id = 1, Name = "天河", CityId = 1 }, new County { Id = 2, Name = "西湖", CityId = 2 } });
            foreach (Province province in import.GetProvinceList())
            {
                Console.WriteLine("Province Id: {0}, Name: {1}", province.Id, province.Name);
            }
        }
    }
}
