/*
 * Plain data holders for products and shippers, with settable properties and no behavior or
 * validation.
 */
namespace EntityModel
{
    public class Product
    {
        public int ProductId { get; set; }
        public string ProductName { get; set; }
    }
    public class Shipper
    {
        public int ShipperId { get; set; }
        public string ComapanyName { get; set; }
        public string Phone { get; set; }
    }
}
