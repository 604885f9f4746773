namespace TelvoRix.Factory.Processing
{
    using System;

    using DocumentFormat.OpenXml.Wordprocessing;

    /// <summary>
    /// Model for TableFactory, creating tables within Word documents.
    /// </summary>
    public static class TableFactory
    {
        /// <summary>
        /// The height of quote product rows. Value is of type 'twips'. Default value is 737 twips (36,85 pt).
        /// </summary>
        private static uint _tableRowHeight = 737U;

        /// <summary>
        /// Sets value of _tableRowHeight.
        /// </summary>
        /// <param name="height">Height value to set rows in document to.</param>
        public static void SetTableRowHeight(int height)
        {
            // Convert.ToUInt32 throws OverflowException for a negative height, leaving the
            // previous value in place. The value is static and shared, so it affects every row
            // built afterwards by any caller.
            _tableRowHeight = Convert.ToUInt32(height);
        }

        /// <summary>
        /// Set default properties of the table.
        /// </summary>
        /// <param name="table">Reference of table to set style of.</param>
        public static void SetTableStyle(Table table)
        {
            // Create and add default table properties.
            // Vertical alignment is a cell property, so the cells set it in their own properties.
            var tableProperties = new TableProperties();

            // Set table borders.
            var tableBorders = new TableBorders();
            tableBorders.TopBorder = new TopBorder { Val = BorderValues.None };
            tableBorders.BottomBorder = new BottomBorder { Val = BorderValues.None };
            tableBorders.LeftBorder = new LeftBorder { Val = BorderValues.None };
            tableBorders.RightBorder = new RightBorder { Val = BorderValues.None };
            tableBorders.InsideHorizontalBorder = new InsideHorizontalBorder { Val = BorderValues.None };
            tableBorders.InsideVerticalBorder = new InsideVerticalBorder { Val = BorderValues.None };

            tableProperties.Append(tableBorders);
            // Each call appends another TableProperties element, so the method should run only
            // once per table and before any rows are added, because the properties element must
            // come first in the table.
            table.Append(tableProperties);
        }

        /// <summary>
        /// Adds a cell containing information about the product that's part of the quote, to the current row.
        /// </summary>
        /// <param name="product">The name of the product.</param>
        /// <param name="description">A description of the product.</param>
        /// <returns>A cell containing information about a product.</returns>
        private static TableCell AddProductCell(string product, string description)
        {
            var productCell = new TableCell();
            var cellProperties = new TableCellProperties();
            cellProperties.Append(new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center });

            var productTitle = new Paragraph
            {
                RsidParagraphMarkRevision = "00AB77A8",
                RsidParagraphAddition = "00AB77A8",
                RsidParagraphProperties = "00AB77A8",
                RsidRunAdditionDefault = "00253668"
            };

            var productTitleProperties = new ParagraphProperties();
            var productTitleRunProperties = new ParagraphMarkRunProperties();
            productTitleRunProperties.Append(new RunFonts { Ascii = "Roboto", HighAnsi = "Roboto" });
            productTitleRunProperties.Append(new Bold());
            productTitleRunProperties.Append(new BoldComplexScript());
            productTitleRunProperties.Append(new Color { Val = "000000" });
            // A size of 20 half-points gives 10 pt text, the size used throughout the product
            // rows.
            productTitleRunProperties.Append(new FontSize { Val = "20" });

            productTitleProperties.Append(new Justification { Val = JustificationValues.Left });
            // The paragraph mark properties only format the paragraph mark; the visible text gets
            // its formatting from the run properties below.
            productTitleProperties.Append(productTitleRunProperties);

            var productDescription = new Paragraph
            {
                RsidParagraphMarkRevision = "00AB77A8",
                RsidParagraphAddition = "00AB77A8",
                RsidParagraphProperties = "00AB77A8",
                RsidRunAdditionDefault = "00253668"
            };

            var productDescriptionProperties = new ParagraphProperties();
            var productDescriptionRunProperties = new ParagraphMarkRunProperties();
            productDescriptionRunProperties.Append(new RunFonts { Ascii = "Roboto", HighAnsi = "Roboto" });
            productDescriptionRunProperties.Append(new Bold());
            productDescriptionRunProperties.Append(new BoldComplexScript());
            productDescriptionRunProperties.Append(new Color { Val = "000000" });
            productDescriptionRunProperties.Append(new FontSize { Val = "20" });

            productDescriptionProperties.Append(new Justification { Val = JustificationValues.Left });
            productDescriptionProperties.Append(productDescriptionRunProperties);
            
            var productTitleRun = new Run();
            var productTitleRunText = new RunProperties();
            productTitleRunText.Append(new RunFonts { Ascii = "Roboto", HighAnsi = "Roboto" });
            productTitleRunText.Append(new Bold());
            productTitleRunText.Append(new BoldComplexScript());
            productTitleRunText.Append(new Color { Val = "000000" });
            productTitleRunText.Append(new FontSize { Val = "20" });

            productTitleRun.Append(productTitleRunText);
            // Text with leading or trailing spaces keeps them only if Space is set to preserve,
            // which is not done here, so Word may drop that whitespace.
            productTitleRun.Append(new Text(product));

            var productDescriptionRun = new Run();
            var productDescriptionRunText = new RunProperties();
            productDescriptionRunText.Append(new RunFonts { Ascii = "Roboto", HighAnsi = "Roboto" });
            // Unlike the title run, the description run is not bold, even though its paragraph
            // mark is.
            productDescriptionRunText.Append(new Color { Val = "000000" });
            productDescriptionRunText.Append(new FontSize { Val = "20" });

            productDescriptionRun.Append(productDescriptionRunText);
            productDescriptionRun.Append(new Text(description));

            productTitle.Append(productTitleProperties);
            productTitle.Append(productTitleRun);
            productDescription.Append(productDescriptionProperties);
            productDescription.Append(productDescriptionRun);

            // Cell properties must be appended before the paragraphs, because the schema requires
            // them to be the first child of the cell.
            productCell.Append(cellProperties);
            // The title and description are separate paragraphs, so the description shows on its
            // own line underneath the title inside the same cell.
            productCell.Append(productTitle);
            productCell.Append(productDescription);

            return productCell;
        }

        /// <summary>
        /// Adds a simple cell and displays the passed value.
        /// </summary>
        /// <param name="value">Value to display in the cell.</param>
        /// <returns>A simple cell containing the passed value.</returns>
        private static TableCell AddCell(string value)
        {
            var cell = new TableCell();
            var cellProperties = new TableCellProperties();
            cellProperties.Append(new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center });

            var paragraph = new Paragraph
                                {
                                    RsidParagraphMarkRevision = "00AB77A8",
                                    RsidParagraphAddition = "00AB77A8",
                                    RsidParagraphProperties = "00AB77A8",
                                    RsidRunAdditionDefault = "00253668"
                                };

            var paragraphProperties = new ParagraphProperties();
            var runProperties = new ParagraphMarkRunProperties();
            runProperties.Append(new RunFonts { Ascii = "Roboto", HighAnsi = "Roboto" });
            runProperties.Append(new Color { Val = "000000" });
            runProperties.Append(new FontSize { Val = "20" });
            // Values are right aligned so that the quantities and amounts line up in their
            // columns.
            paragraphProperties.Append(new Justification { Val = JustificationValues.Right });
            paragraphProperties.Append(runProperties);

            var productRun = new Run();
            var productRunText = new RunProperties();
            productRunText.Append(new RunFonts { Ascii = "Roboto", HighAnsi = "Roboto" });
            productRunText.Append(new Color { Val = "000000" });
            productRunText.Append(new FontSize { Val = "20" });

            productRun.Append(productRunText);
            productRun.Append(new Text(value));

            paragraph.Append(paragraphProperties);
            paragraph.Append(productRun);

            cell.Append(cellProperties);
            cell.Append(paragraph);

            return cell;
        }

        /// <summary>
        /// Adds a row to the product table which allows for a predefined number of cells.
        /// </summary>
        /// <remarks>
        /// Note that the order of cells matters. It is not possible to add a cell at the 
        /// first position in a row with any number of cells already defined.
        /// </remarks>
        /// <param name="product">Name of the product to display in the second cell.</param>
        /// <param name="description">Description of the contents of the productCell, to display underneath the title of the product.</param>
        /// <param name="quantity">Value to display in the third cell, right of the productCell.</param>
        /// <param name="price">Value to display in the fourth cell, right of the quantity cell.</param>
        /// <returns>A row to add to the product table.</returns>
        public static TableRow AddRow(string product, string description, int quantity, double price)
        {
            var row = new TableRow();
            var rowProperties = new TableRowProperties();
            // The height is read when the row is built, so rows created before a call to
            // SetTableRowHeight keep the old height. The value is in twips; 737 twips equals 36.85
            // pt at 20 twips per point.
            var rowHeight = new TableRowHeight { Val = _tableRowHeight };
            rowProperties.Append(rowHeight);

            // Row properties must come before the cells, because the schema requires them to be
            // the first child of the row.
            row.Append(rowProperties);

            // The line total is computed in double, so it can carry binary rounding noise; the "N"
            // format below rounds it to two decimals for display. For example, 3 × 19.99 gives
            // 59.97.
            var totalPrice = quantity * price;

            // The row holds six cells in a fixed order: an empty leading cell, the product, the
            // quantity, the unit price, the line total and an empty trailing cell. Callers
            // building header rows or column widths must match this order and count.
            row.Append(AddCell(string.Empty));
            row.Append(AddProductCell(product, description));
            row.Append(AddCell(quantity.ToString()));
            // Formatting uses the current culture, so the decimal and group separators follow the
            // thread culture; "N" gives two decimals by default, e.g. 1234.5 becomes "1,234.50"
            // under en-US or "1.234,50" under nl-NL.
            row.Append(AddCell($"{price:N} €"));
            row.Append(AddCell($"{totalPrice:N} €"));
            row.Append(AddCell(string.Empty));
            
            return row;
        }
    }
}
