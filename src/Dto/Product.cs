/*
 * Holds one accessory line of a quotation. The document shows its line total as Price times
 * Quantity, for example 3 × 19.99 = 59.97.
 */
namespace TelvoRix.Dto
{
    /// <summary>
    /// Accessory offered on a quotation, priced per unit.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Lets callers use object initializers, as the tests do.
        /// </summary>
        public Product() { }

        public Product(string category, string name, string description, double price, int quantity)
        {
            Category = category;
            Name = name;
            Description = description;
            Price = price;
            Quantity = quantity;
        }

        public string Category { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public double Price { get; set; }

        public int Quantity { get; set; }
    }
}
