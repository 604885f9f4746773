/*
 * Checks the field values that FieldsFactory computes for the template placeholders. Amounts carry
 * thousands separators and two decimals, the TVA is the pre-tax total divided by an index,
 * discounts are percentages, and the total is also spelled out. FieldsFactory is a shared
 * singleton, so the test that changes the TVA index restores it in finally.
 */
using System;
using System.Collections.Generic;
using PribenoCore.Display.Dto;
using TelvoRix.Dto;
using TelvoRix.Fake;
using TelvoRix.Factory.Processing;
using Xunit;

namespace TelvoRix.Tests
{
    public class FieldsFactoryTests
    {
        [Fact]
        public void FrenchSampleGivesScreenCabinetsAndTotals()
        {
            var request = FakeRequest.GetImpedanceFake();
            request.DateTime = new DateTime(2026, 12, 14);

            var fields = FieldsFactory.Instance.GenerateFields(request, 800);

            Assert.Equal("Example Telecom", fields["client_1"]);
            Assert.Equal("00000 Exampleville", fields["client_3"]);
            // A width of 3.84 m is 12.598 ft, which is shown rounded as 12.60.
            Assert.Equal("3.84", fields["screen_width"]);
            Assert.Equal("2.40", fields["screen_height"]);
            Assert.Equal("12.60", fields["screen_width_ft"]);
            Assert.Equal("31/50", fields["screen_ratio"]);
            Assert.Equal("40", fields["cabinet_count"]);
            Assert.Equal("Arrière", fields["cabinet_maintenance"]);
            Assert.Equal("32,000.00", fields["cabinet_total_price"]);
            // 39,820.55 / 5 gives a TVA of 7,964.11, and 39,820.55 + 7,964.11 = 47,784.66.
            Assert.Equal("39,820.55", fields["quotation_ht"]);
            Assert.Equal("7,964.11", fields["quotation_tva"]);
            Assert.Equal("47,784.66", fields["quotation_ttc"]);
            Assert.Equal("quarante-sept mille sept cent quatre-vingt-quatre euros et soixante-six centimes", fields["quotation_fully_spelled"]);
            Assert.Equal("14 décembre 2026", fields["quotation_datetime"]);
        }

        [Fact]
        public void TvaIndexDividesThePreTaxTotal()
        {
            try
            {
                // With index 4, the TVA is 39,820.55 / 4 = 9,955.1375, shown as 9,955.14, and the
                // total is 49,775.6875, shown as 49,775.69.
                FieldsFactory.Instance.SetTvaIndex(4.0);

                var fields = FieldsFactory.Instance.GenerateFields(FakeRequest.GetImpedanceFake(), 800);

                Assert.Equal("9,955.14", fields["quotation_tva"]);
                Assert.Equal("49,775.69", fields["quotation_ttc"]);
            }
            finally
            {
                // Puts back the index of 5 that the other tests expect.
                FieldsFactory.Instance.SetTvaIndex(5.0);
            }
        }

        [Fact]
        public void SpelledTotalCarriesRoundedCentsIntoEuros()
        {
            var request = FakeRequest.GetEvsavelCorpFake();
            // 999.9967 plus a fifth of it is 1,199.99604, which rounds to 1,200.00. The spelled
            // text must therefore read exactly one thousand two hundred euros, with no centimes.
            request.Products = new List<Product> { new Product { Name = "Box", Price = 999.9967, Quantity = 1 } };

            var fields = FieldsFactory.Instance.GenerateFields(request, 0);

            Assert.Equal("1,200.00", fields["quotation_ttc"]);
            Assert.Equal("one thousand two hundred euros", fields["quotation_fully_spelled"]);
        }

        [Fact]
        public void ModuleResolutionUsesThePitchOfEachDirection()
        {
            var request = FakeRequest.GetImpedanceFake();
            request.Cabinet.PitchH = 2.5;
            request.Cabinet.PitchV = 3.0;

            var fields = FieldsFactory.Instance.GenerateFields(request, 800);

            // Both expectations equal 240 divided by the pitch of that direction (240 / 2.5 = 96,
            // 240 / 3.0 = 80), so using one pitch for both directions would fail.
            Assert.Equal("96", fields["cabinet_module_resolution_h"]);
            Assert.Equal("80", fields["cabinet_module_resolution_v"]);
        }

        [Fact]
        public void DiscountsArePercentagesOfCabinetsAndPreTaxTotal()
        {
            var request = FakeRequest.GetImpedanceFake();
            request.Cabinet_Discount = 10;
            request.Global_Discount = 5;

            var fields = FieldsFactory.Instance.GenerateFields(request, 800);

            // 10 % off 32,000 gives 28,800. Adding the unchanged 7,820.55 of products gives
            // 36,620.55, and 5 % off that is 34,789.5225, shown as 34,789.52. The TVA of 6,957.90
            // and the total of 41,747.43 both come from the unrounded value.
            Assert.Equal("28,800.00", fields["cabinet_total_price"]);
            Assert.Equal("34,789.52", fields["quotation_ht"]);
            Assert.Equal("6,957.90", fields["quotation_tva"]);
            Assert.Equal("41,747.43", fields["quotation_ttc"]);
            Assert.Equal("quarante et un mille sept cent quarante-sept euros et quarante-trois centimes", fields["quotation_fully_spelled"]);
        }
    }
}
