/*
 * Packs a client's non-empty name and address parts into consecutive lines, skipping blanks so
 * later parts move up.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelvoRix.Dto
{
    public class Client
    {
        List<string> _infos = new List<string>();

        public Client(
            string name,
            string addressA,
            string addressB,
            string zipcode,
            string city,
            string country)
        {
            if (name.Length > 0) _infos.Add(name);
            if (addressA.Length > 0) _infos.Add(addressA);
            if (addressB.Length > 0) _infos.Add(addressB);
            if (zipcode.Length > 0)
            {
                if (city.Length > 0) _infos.Add($"{zipcode} {city}");
                else _infos.Add(zipcode);
            }
            else if (city.Length > 0) _infos.Add(city);
            if (country.Length > 0) _infos.Add(country);
        }

        public string Line(int index)
        {
            // Indexes past the kept lines return an empty string instead of throwing, but a
            // negative index still throws.
            if (index >= _infos.Count) return string.Empty;
            return _infos[index];
        }
    }
}
