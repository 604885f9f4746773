/*
 * Unit checks of small building blocks: client address lines, vendor-dependent words, product
 * table rows and the accessory catalogue.
 */
using System.Linq;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Wordprocessing;
using TelvoRix.Dto;
using TelvoRix.Factory;
using TelvoRix.Factory.Processing;
using TelvoRix.Language;
using Xunit;

namespace TelvoRix.Tests
{
    public class RulesTests
    {
        [Fact]
        public void ClientLinesSkipBlankFieldsAndJoinZipCodeAndCity()
        {
            var client = new Client("Name", string.Empty, "Building B", "75001", "Paris", string.Empty);
            var cityOnly = new Client("Name", string.Empty, string.Empty, string.Empty, "Paris", "France");

            // Blank fields are skipped, zip code and city share one line, and an index past the
            // last line gives an empty string. Without a zip code, the city stands alone.
            Assert.Equal(new[] { "Name", "Building B", "75001 Paris", string.Empty }, Enumerable.Range(0, 4).Select(client.Line));
            Assert.Equal(new[] { "Name", "Paris", "France" }, Enumerable.Range(0, 3).Select(cityOnly.Line));
        }

        [Fact]
        public void WordFollowsTheVendorLanguage()
        {
            // The Impedance vendor gets French words and EvsavelCorp gets English ones; "euros" is
            // the same in both.
            Assert.Equal("Arrière", I18n.Word(Vendor.Impedance, "Rear"));
            Assert.Equal("Front and rear", I18n.Word(Vendor.EvsavelCorp, "FrontAndRear"));
            Assert.Equal("euros", I18n.Word(Vendor.Impedance, "euros"));
        }

        [Fact]
        public void ProductRowHasSixCellsWithLineTotal()
        {
            var table = new Table();
            TableFactory.SetTableStyle(table);
            try
            {
                // Row height is static state on TableFactory, so the default of 737 is restored in
                // finally for the tests that follow.
                TableFactory.SetTableRowHeight(500);
                table.Append(TableFactory.AddRow("Box", "Aluminium box", 3, 19.99));
            }
            finally
            {
                TableFactory.SetTableRowHeight(737);
            }

            var row = table.GetFirstChild<TableRow>();
            // The row has six cells, with the first and last empty, and its line total is 3 ×
            // 19.99 = 59.97.
            Assert.Equal(new[] { string.Empty, "BoxAluminium box", "3", "19.99 €", "59.97 €", string.Empty }, row.Elements<TableCell>().Select(c => c.InnerText));
            Assert.Equal(500U, row.Descendants<TableRowHeight>().Single().Val.Value);
            Assert.Equal(BorderValues.None, table.GetFirstChild<TableProperties>().TableBorders.TopBorder.Val.Value);
            Assert.Empty(new OpenXmlValidator().Validate(table.GetFirstChild<TableProperties>()));
        }

        [Fact]
        public void CatalogueStartsWithABlankChoice()
        {
            var products = ProductFactory.GetProducts();

            // The first catalogue entry is blank with a price of 0, and six real products follow
            // it.
            Assert.Equal(string.Empty, products[0].Name);
            Assert.Equal(0.0, products[0].Price);
            Assert.Equal("MSD-300", products[1].Name);
            Assert.Equal(7, products.Count);
        }
    }
}
