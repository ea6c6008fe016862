/*
 * Plain data classes for the area import: provinces, cities linked to a province by ProvinceId,
 * and counties linked to a city by CityId.
 */
namespace SqliteMyBatis.Domain
{
    public class Province
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
    public class City
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int ProvinceId { get; set; }
    }
    public class County
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int CityId { get; set; }
    }
}
