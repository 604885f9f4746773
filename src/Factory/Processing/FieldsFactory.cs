/*
 * Builds the name-to-text map that fills a quotation template. It holds client lines and cabinet
 * specs, then the screen's size, resolution, power and weight derived from the cabinet counts,
 * then the priced total with discounts, tax and the amount spelled out in words. The vendor picks
 * the culture for the date and the spelled amount, and I18n supplies the vendor's wording. One
 * lazily created instance holds the tax divisor, so SetTvaIndex affects every later call, and
 * GenerateFields also writes the given cabinet price into the request's cabinet.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Humanizer;
using PribenoCore.Display.Tools;
using TelvoRix.Dto;
using TelvoRix.Language;

namespace TelvoRix.Factory.Processing
{
    public class FieldsFactory
    {
        private static volatile FieldsFactory instance;
        private static object syncRoot = new object();
        /// <summary>
        /// This is a divisor, not a rate: the tax is the pre-tax total divided by it, so 5.0 gives
        /// 20 percent.
        /// </summary>
        private double tvaIndex = 5.0;

        private FieldsFactory() { }

        public static FieldsFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new FieldsFactory();
                    }
                }

                return instance;
            }
        }

        public void SetTvaIndex(double value)
        {
            tvaIndex = value;
        }

        public Dictionary<string, string> GenerateFields(Request request, double cabinet_price)
        {
            // Vendors other than the two below keep the current UI culture and get no
            // quotation_datetime entry.
            var cultureInfo = CultureInfo.CurrentUICulture;

            if (request.Vendor == Vendor.Impedance)
                cultureInfo = new CultureInfo("fr-FR");

            if (request.Vendor == Vendor.EvsavelCorp)
                cultureInfo = new CultureInfo("en-US");

            var params_ = new Dictionary<string, string>();

            // Each key is added once with Add, which throws on a duplicate, so a new entry needs a
            // key not used elsewhere in this method.
            params_.Add("client_1", request.Client.Line(0));
            params_.Add("client_2", request.Client.Line(1));
            params_.Add("client_3", request.Client.Line(2));
            params_.Add("client_4", request.Client.Line(3));
            params_.Add("client_5", request.Client.Line(4));

            var averageConsumption = request.Cabinet.AveragePowerConsumption;
            var maxConsumption = request.Cabinet.MaxPowerConsumption;
            var pitchH = request.Cabinet.PitchH;

            // The pitch keeps three decimals, so 1.93 prints as 1.930.
            params_.Add("cabinet_pitch", pitchH.ToString("0.000"));
            params_.Add("cabinet_led_type", request.Cabinet.LedType.ToString());

            var boardWidth = request.Cabinet.LedBoardWidth;
            var boardHeight = request.Cabinet.LedBoardHeight;

            params_.Add("cabinet_module_width", boardWidth.ToString());
            params_.Add("cabinet_module_height", boardHeight.ToString());

            // LEDs per board side: 240 mm / 1.93 mm = 124.35, rounded to 124, each direction with
            // its own pitch.
            var moduleResolutionH = Math.Round(boardWidth / pitchH);
            var moduleResolutionV = Math.Round(boardHeight / request.Cabinet.PitchV);

            params_.Add("cabinet_module_resolution_h", moduleResolutionH.ToString());
            params_.Add("cabinet_module_resolution_v", moduleResolutionV.ToString());

            var cabinetResolutionH = request.Cabinet.HorizontalResolution;
            var cabinetResolutionV = request.Cabinet.VerticalResolution;

            params_.Add("cabinet_resolution_h", cabinetResolutionH.ToString());
            params_.Add("cabinet_resolution_v", cabinetResolutionV.ToString());

            var width = request.Cabinet.Width;
            var height = request.Cabinet.Height;
            // Cabinet area in square millimetres: 480 x 480 = 230400.
            var cabinetArea = Math.Round(width.f32() * height.f32());

            params_.Add("cabinet_width", width.ToString());
            params_.Add("cabinet_height", height.ToString());
            params_.Add("cabinet_depth", request.Cabinet.Depth.ToString());
            params_.Add("cabinet_weight", request.Cabinet.Weight.ToString("0.0"));

            // A curve above zero is printed with one decimal; zero or less shows the vendor's word
            // for no.
            var curved = request.Cabinet.Curved > 0.0 ? request.Cabinet.Curved.ToString("0.0") : I18n.Word(request.Vendor, "no");
            params_.Add("cabinet_curved", curved);

            // Dividing by 1000000 turns mm2 into m2, so W/m2 times that area gives watts per
            // cabinet: 160 x 0.2304 = 36.86 average and 460 x 0.2304 = 105.98 max, which the 0
            // format shows as 106.
            var cabinetConsumption_Average = Math.Round((averageConsumption * cabinetArea) / 1000000, 2);
            var cabinetConsumption_Max = Math.Round((maxConsumption * cabinetArea) / 1000000, 2);

            params_.Add("cabinet_consumption_avg", cabinetConsumption_Average.ToString());
            params_.Add("cabinet_consumption_max", cabinetConsumption_Max.ToString("0"));

            params_.Add("cabinet_maintenance", I18n.Word(request.Vendor, request.Cabinet.Maintenance.ToString()));
            params_.Add("cabinet_materials", request.Cabinet.Materials);

            params_.Add("cabinet_brightness", request.Cabinet.Brightness.ToString());
            params_.Add("cabinet_refresh_rate", request.Cabinet.RefreshRate.ToString());
            params_.Add("cabinet_contrast", request.Cabinet.Contrast);
            params_.Add("cabinet_grayscale", request.Cabinet.GrayScale.ToString());

            var cabinetCount_H = request.Cabinet_Count_H;
            var cabinetCount_V = request.Cabinet_Count_V;
            // cabinet_count and cabinet_quantity carry the same product of the two counts, 8 x 5 =
            // 40 for the sample.
            var cabinetCount = request.Cabinet_Count_H * request.Cabinet_Count_V;

            params_.Add("cabinet_count_h", cabinetCount_H.ToString());
            params_.Add("cabinet_count_v", cabinetCount_V.ToString());
            params_.Add("cabinet_count", cabinetCount.ToString());
            params_.Add("cabinet_quantity", cabinetCount.ToString());
            // This overwrites the cabinet's own price on the caller's request, so the cabinet
            // object leaves this call changed.
            request.Cabinet.CabinetPrice = cabinet_price;
            // The N format and the other interpolated amounts use the thread's current culture for
            // separators, not cultureInfo.
            params_.Add("cabinet_price", $"{request.Cabinet.CabinetPrice:N}");

            params_.Add("cabinet_omega_name", CabinetTools.OmegaName(request.Cabinet));
            params_.Add("cabinet_omega_url", $"http://led.example/c{request.Cabinet.Id}");

            // Screen size in metres comes from the cabinet counts and millimetre sizes: 8 x 480 /
            // 1000 = 3.84 by 5 x 480 / 1000 = 2.4, giving an area of 9.216, rounded to 9.22.
            var screenWidthMeters = cabinetCount_H.f32() * width.f32() / 1000.0f;

            params_.Add("screen_width", $"{screenWidthMeters:N}");

            var screenHeightMeters = cabinetCount_V.f32() * height.f32() / 1000.0f;

            params_.Add("screen_height", $"{screenHeightMeters:N}");

            var screenAreaMeters = Math.Round((screenWidthMeters * screenHeightMeters), 2);

            params_.Add("screen_area", $"{screenAreaMeters:N}");

            // Feet are rounded before further use: 3.84 m gives 12.6 and 2.4 m gives 7.87, and the
            // area in feet is the product of these rounded values, 99.16.
            var screenWidthFeets = Math.Round(screenWidthMeters / 0.30480061, 2);

            params_.Add("screen_width_ft", $"{screenWidthFeets:N}");

            var screenHeightFeets = Math.Round(screenHeightMeters / 0.30480061, 2);

            params_.Add("screen_height_ft", $"{screenHeightFeets:N}");

            var screenAreaFeets = screenWidthFeets * screenHeightFeets;

            params_.Add("screen_area_ft", $"{screenAreaFeets:N}");

            params_.Add("screen_depth", request.Cabinet.Depth.ToString());

            // Screen resolution multiplies each cabinet resolution by the cabinet count in that
            // direction.
            var screenResolutionH = cabinetResolutionH * cabinetCount_H;
            var screenResolutionV = cabinetResolutionV * cabinetCount_V;
            var screenPixels = screenResolutionH * screenResolutionV;

            params_.Add("screen_resolution_h", screenResolutionH.ToString());
            params_.Add("screen_resolution_v", screenResolutionV.ToString());
            params_.Add("screen_pixels", $"{screenPixels:# ### ### ### ### ###}");

            // Vertical over horizontal, rounded to two decimals before becoming a fraction; e.g.
            // 1200 / 1920 = 0.625 gives 0.62.
            var screenRatio = Math.Round((screenResolutionV.f32() / screenResolutionH.f32()), 2);
            var screenRatioFraction = new Fraction(screenRatio).ToString();

            params_.Add("screen_ratio", screenRatioFraction);
            params_.Add("screen_ratio_decimal", $"{screenRatio:N}");

            // The diagonal is taken in millimetres from the width and height converted back from
            // metres, then also given in inches.
            var screenDiagonal = MathTools.Pythagoras_Hypotenuse(screenWidthMeters * 1000.0f, screenHeightMeters * 1000.0f);
            var screenDiagonalInch = MathTools.MillimeterToInch(screenDiagonal);

            params_.Add("screen_diagonal", $"{screenDiagonal:N}");
            params_.Add("screen_diagonal_inch", $"{screenDiagonalInch:N}");
            // This is null when ResolutionTools has no entry for this resolution, and the map then
            // holds a null value under screen_format.
            var screenFormat = ResolutionTools.GetResolution(screenResolutionH, screenResolutionV)?.Description;
            params_.Add("screen_format", screenFormat);

            // Screen weight is the cabinet count times one cabinet's weight: 40 x 6 = 240 kg for
            // the sample.
            var screenWeight_kg = cabinetCount * request.Cabinet.Weight;

            params_.Add("screen_weight", $"{screenWeight_kg:N}");

            // W/m2 times m2 gives watts: 160 x 9.22 = 1475 W for the 8 x 5 sample.
            var screenConsumption_Average = Math.Round(averageConsumption * screenAreaMeters);
            var screenConsumption_Max = Math.Round(maxConsumption * screenAreaMeters);

            params_.Add("screen_consumption_avg", screenConsumption_Average.ToString());
            params_.Add("screen_consumption_max", screenConsumption_Max.ToString());

            params_.Add("screen_protection_grade", request.Cabinet.ProtectionLevel);

            params_.Add("screen_recommended_distance", DistanceTools.GetDistance(screenAreaMeters, pitchH));

            // Cabinet_Discount is a percentage taken off the cabinets' total.
            var cabinet_total = cabinetCount * request.Cabinet.CabinetPrice * (1 - request.Cabinet_Discount / 100);

            params_.Add("cabinet_name", $"Cabinets Omega {CabinetTools.OmegaName(request.Cabinet)}");
            params_.Add("cabinet_description", $"Pitch {request.Cabinet.PitchH} mm");
            params_.Add("cabinet_total_price", $"{cabinet_total:N}");

            // Running pre-tax sum: the discounted cabinets plus each product's price times its
            // quantity, with no separate discount on product lines.
            var total = cabinet_total;

            // loop on products
            foreach (var p in request.Products)
            {
                // A zero price or quantity adds nothing, and an empty product list leaves the
                // total at the cabinets' price.
                var totalPrice = p.Price * p.Quantity.f32();
                total += totalPrice;
            }

            params_.Add("quotation_number", request.Number);
            params_.Add("quotation_author", request.Author_Name);

            // The French vendor puts the day first and the English one puts the month first, with
            // month names in that vendor's culture.
            if (request.Vendor == Vendor.Impedance)
                params_.Add("quotation_datetime", request.DateTime.ToString("dd MMMM yyyy", cultureInfo));

            if (request.Vendor == Vendor.EvsavelCorp)
                params_.Add("quotation_datetime", request.DateTime.ToString("MMMM dd yyyy", cultureInfo));

            params_.Add("quotation_job_title", request.Author_Job_Title);
            params_.Add("quotation_description", request.Description);

            // values; Global_Discount is a percentage taken off the pre-tax total.
            var ht = total * (1 - request.Global_Discount / 100);
            // With the default divisor, an ht of 1000 gives a tva of 200 and a ttc of 1200.
            var tva = ht / tvaIndex;
            var ttc = ht + tva;

            params_.Add("quotation_ht", $"{ht:N}");
            params_.Add("quotation_tva", $"{tva:N}");
            params_.Add("quotation_ttc", $"{ttc:N}");

            // Splits the total, rounded to cents as quotation_ttc shows it, into whole euros and
            // cents: 14400.55 gives 14400 and 55.
            var roundedTtc = Math.Round(ttc, 2, MidpointRounding.AwayFromZero);
            var intValue = Math.Truncate(roundedTtc);
            // The whole part and the cents are spelled separately, in the vendor's culture, by
            // Humanizer.
            var intWords = intValue.i32().ToWords(cultureInfo);
            var decValue = roundedTtc - intValue;
            var decWords = Math.Round(decValue * 100).i32().ToWords(cultureInfo);

            var and = I18n.Word(request.Vendor, "and");
            var cents = I18n.Word(request.Vendor, "cents");
            // The currency word euros is fixed for every vendor; only the joining word and the
            // cents word come from I18n, and whole amounts leave out the cents part.
            var fullySpelled = decValue == 0 ? $"{intWords} euros" : $"{intWords} euros {and} {decWords} {cents}";

            params_.Add("quotation_fully_spelled", fullySpelled);

            return params_;
        }
    }
}
