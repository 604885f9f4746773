/*
 * Holds the data of one request: vendor, number, author, client, description, a product list that
 * starts empty, a cabinet with two counts, and two discount values.
 */
using System;
using System.Collections.Generic;
using PribenoCore.Display.Dto;

namespace TelvoRix.Dto
{
    public class Request
    {
        public List<Product> Products { get; set; } = new List<Product>();

        public Vendor Vendor { get; set; }

        public string Number { get; set; }

        public string Author_Name { get; set; }

        public string Author_Job_Title { get; set; }

        /// <summary>
        /// DateTime.Now is local time, read when the request object is built.
        /// </summary>
        public DateTime DateTime { get; set; } = DateTime.Now;

        public string Description { get; set; }

        public Client Client { get; set; }

        public Cabinet Cabinet { get; set; }

        public int Cabinet_Count_H { get; set; }

        public int Cabinet_Count_V { get; set; }

        public double Cabinet_Discount { get; set; }

        public double Global_Discount { get; set; }
    }
}
