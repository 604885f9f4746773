/*
 * Returns the catalogue of selectable products as a fresh list on each call, so a caller can
 * change it without affecting later calls.
 */
using System.Collections.Generic;
using TelvoRix.Dto;

namespace TelvoRix.Factory
{
    public static class ProductFactory
    {
        public static List<Product> GetProducts()
        {
            // The first entry has empty texts, zero price and zero quantity; each of the others
            // carries a quantity of one.
            return new List<Product>
            {
                new Product(string.Empty, string.Empty, string.Empty, 0.0, 0),
                new Product("Video", "MSD-300", "Carte vidéo avec une capacité de 1,3M de pixels", 370.00, 1),
                new Product("Video", "MCTRL-660", "Processeur vidéo avec une capacité de 2,3M de pixels", 920.00, 1),
                new Product("Video", "VX-4", "Contrôleur vidéo avec une capacité de 2,3M de pixels", 2500.00, 1),
                new Product("Flight Case", "Flight case  8c", "Flight case pour 8 cabinets", 490.00, 1),
                new Product("Hanging Bar", "Hanging bar 0.5m", "Hanging bar de 50 centimères", 150.00, 1),
                new Product("Hanging Bar", "Hanging bar 1.0m", "Hanging bar de 1 mètre", 190.00, 1)
            };
        }
    }
}
