/*
 * Builds two sample quotation requests, one per vendor, each with a fixed client, a new sample
 * cabinet, a cabinet grid, zero discounts and three products. The date is read from the clock at
 * each call and set one or two days ahead, so it differs between runs. The quotation numbers
 * differ, so each vendor's output file gets its own name prefix.
 */
using System;
using System.Collections.Generic;
using TelvoRix.Dto;

namespace TelvoRix.Fake
{
    public static class FakeRequest
    {
        /// <summary>
        /// French-language sample: an 8 x 5 grid of 40 cabinets, 3.84 by 2.4 m with the sample
        /// cabinet.
        /// </summary>
        public static Request GetImpedanceFake()
        {
            // The sample cabinet's price of 800 is replaced by the price passed in when the fields
            // are generated.
            return new Request
            {
                Vendor = Vendor.Impedance,

                Number = "DE1000001",
                Author_Name = "Jean Martin",
                Author_Job_Title = "CEO",
                Description = string.Empty,
                DateTime = DateTime.Now.AddDays(1),

                Client = FakeClient.GetFake(),
                Cabinet = FakeCabinet.GetFake(),
                Cabinet_Count_H = 8,
                Cabinet_Count_V = 5,

                Cabinet_Discount = 0.0,
                Global_Discount = 0.0,

                Products = new List<Product>
                {
                    new Product
                    {
                        // The products add 370 + 5050.55 + 2 x 1200 = 7820.55 to the pre-tax total
                        // before the global discount.
                        Name = "MSD-300",
                        Description = "Description du MSD-300",
                        Price = 370.00,
                        Quantity = 1
                    },
                    new Product
                    {
                        Name = "Cadre en aluminium",
                        Description = "Description du cadre en aluminium",
                        Price = 5050.55,
                        Quantity = 1
                    },
                    new Product
                    {
                        Name = "Main d'oeuvre et installation",
                        Description = "Description des deux jours de travail",
                        Price = 1200.00,
                        Quantity = 2
                    }
                }
            };
        }

        /// <summary>
        /// English-language sample: 18 x 14 = 252 cabinets, 8.64 by 6.72 m.
        /// </summary>
        public static Request GetEvsavelCorpFake()
        {
            return new Request
            {
                Vendor = Vendor.EvsavelCorp,

                Number = "DE1000002",
                Author_Name = "Jean Martin",
                Author_Job_Title = "CEO",
                Description = string.Empty,
                DateTime = DateTime.Now.AddDays(2),

                Client = FakeClient.GetFake(),
                Cabinet = FakeCabinet.GetFake(),
                Cabinet_Count_H = 18,
                Cabinet_Count_V = 14,

                Cabinet_Discount = 0.0,
                Global_Discount = 0.0,

                Products = new List<Product>
                {
                    new Product
                    {
                        // The products add 370 + 6080 + 3 x 1200 = 10050 to the pre-tax total.
                        Name = "MSD-300",
                        Description = "Description of MSD-300",
                        Price = 370.00,
                        Quantity = 1
                    },
                    new Product
                    {
                        Name = "Aluminium screen box",
                        Description = "Description of the aluminium screen box",
                        Price = 6080.00,
                        Quantity = 1
                    },
                    new Product
                    {
                        Name = "Three days of work",
                        Description = "Description of three days of work",
                        Price = 1200.00,
                        Quantity = 3
                    }
                }
            };
        }
    }
}
