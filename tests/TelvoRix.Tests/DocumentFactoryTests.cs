/*
 * End-to-end checks of DocumentFactory: each test writes a real .docx, opens it again with the
 * Open XML SDK, validates it and reads its paragraphs and table rows. The factory is a
 * process-wide singleton, so the constructor points it at the copied templates and a fresh
 * temporary directory before every test. Dispose then restores the template directory and deletes
 * the files. Dates are pinned so that the date written into the text stays stable.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Wordprocessing;
using TelvoRix.Dto;
using TelvoRix.Fake;
using TelvoRix.Factory;
using Xunit;

namespace TelvoRix.Tests
{
    public class DocumentFactoryTests : IDisposable
    {
        private static readonly string templates = Path.Combine(AppContext.BaseDirectory, "Templates");
        /// <summary>
        /// CreateTempSubdirectory gives each test instance its own unique directory, which Dispose
        /// later removes with everything in it.
        /// </summary>
        private readonly DirectoryInfo output = Directory.CreateTempSubdirectory();

        public DocumentFactoryTests()
        {
            DocumentFactory.Instance.SetTemplateDirectory(templates);
            DocumentFactory.Instance.SetOutputDirectory(output.FullName);
        }

        public void Dispose()
        {
            // One test points the template directory at the empty output folder; without this
            // reset, later tests would find no template.
            DocumentFactory.Instance.SetTemplateDirectory(templates);
            output.Delete(true);
        }

        /// <summary>
        /// Writes the quotation, checks it validates, and returns its text and its table rows.
        /// </summary>
        private (string Text, string[][] Rows) Generate(Request request, double cabinet_price, string screen)
        {
            var path = DocumentFactory.Instance.GenerateDoc(request, cabinet_price, screen);

            Assert.Equal(output.FullName, Path.GetDirectoryName(path));
            Assert.StartsWith($"{request.Number}_", Path.GetFileName(path));
            using (var document = WordprocessingDocument.Open(path, false))
            {
                // An empty error list means the filled template, with its inserted product rows,
                // is still schema-valid WordprocessingML.
                Assert.Empty(new OpenXmlValidator().Validate(document));
                var body = document.MainDocumentPart.Document.Body;
                // Joining paragraphs with newlines keeps each client address line separate, which
                // the "\n" assertions rely on. Paragraphs inside table cells are included too.
                var text = string.Join("\n", body.Descendants<Paragraph>().Select(p => p.InnerText));
                var rows = body.Descendants<TableRow>().Select(r => r.Elements<TableCell>().Select(c => c.InnerText).ToArray()).ToArray();
                return (text, rows);
            }
        }

        [Fact]
        public void FrenchSampleBecomesAFilledQuotation()
        {
            var request = FakeRequest.GetImpedanceFake();
            request.DateTime = new DateTime(2026, 12, 14);

            var (text, rows) = Generate(request, 800, "Écran du hall");

            Assert.Contains("Devis DE1000001", text);
            Assert.Contains("Example Telecom\n1 Rue de l'Exemple\n00000 Exampleville", text);
            Assert.Contains("Date : 14 décembre 2026", text);
            Assert.Contains("Écran : Écran du hall", text);
            Assert.Contains("Maintenance : Arrière", text);
            Assert.Contains("quarante-sept mille sept cent quatre-vingt-quatre euros et soixante-six centimes", text);
            Assert.DoesNotContain("{", text);
            // Row 1 is the cabinet line and rows 2 to 4 are the sample products. 40 × 800 =
            // 32,000.00, and adding 370.00, 5,050.55 and 2 × 1,200.00 gives the pre-tax total of
            // 39,820.55.
            Assert.Equal(5, rows.Length);
            Assert.Equal(new[] { string.Empty, "Cabinets Omega CLT H Series H191Pitch 1.93 mm", "40", "800.00 €", "32,000.00 €", string.Empty }, rows[1]);
            Assert.Equal(new[] { string.Empty, "MSD-300Description du MSD-300", "1", "370.00 €", "370.00 €", string.Empty }, rows[2]);
            Assert.Equal("5,050.55 €", rows[3][4]);
            Assert.Equal(new[] { "2", "1,200.00 €", "2,400.00 €" }, rows[4][2..5]);
        }

        [Fact]
        public void EnglishSampleBecomesAFilledQuotation()
        {
            var request = FakeRequest.GetEvsavelCorpFake();
            request.DateTime = new DateTime(2026, 12, 15);

            var (text, rows) = Generate(request, 800, "Lobby screen");

            Assert.Contains("Quotation DE1000002", text);
            Assert.Contains("Example Telecom\n1 Rue de l'Exemple\n00000 Exampleville", text);
            Assert.Contains("Date: December 15 2026", text);
            Assert.Contains("Maintenance: Rear", text);
            Assert.Contains("Total (€): 253,980.00", text);
            Assert.Contains("two hundred and fifty-three thousand nine hundred and eighty euros", text);
            Assert.DoesNotContain("{", text);
            // Rows from index 2 onward are the products, in list order after the cabinet line.
            Assert.Equal(new[] { "MSD-300Description of MSD-300", "Aluminium screen boxDescription of the aluminium screen box", "Three days of workDescription of three days of work" }, rows.Skip(2).Select(r => r[1]));
            Assert.Equal("3,600.00 €", rows[4][4]);
        }

        [Fact]
        public void MissingDirectoriesTemplatesAndNumbersAreRefused()
        {
            // A directory that does not exist when it is set is expected to be ignored, so the
            // file still lands in the previous output directory.
            DocumentFactory.Instance.SetOutputDirectory(Path.Combine(output.FullName, "missing"));
            var request = FakeRequest.GetImpedanceFake();
            Assert.Equal(output.FullName, Path.GetDirectoryName(DocumentFactory.Instance.GenerateDoc(request, 800, "Screen")));

            request.Number = string.Empty;
            // Empty and null numbers are both refused with the same plain Exception message.
            Assert.Equal("quotation number is not defined!", Assert.Throws<Exception>(() => DocumentFactory.Instance.GenerateDoc(request, 800, "Screen")).Message);
            request.Number = null;
            Assert.Equal("quotation number is not defined!", Assert.Throws<Exception>(() => DocumentFactory.Instance.GenerateDoc(request, 800, "Screen")).Message);

            // A directory that existed when it was set but is removed afterwards makes GenerateDoc
            // throw DirectoryNotFoundException.
            var removed = output.CreateSubdirectory("removed");
            DocumentFactory.Instance.SetOutputDirectory(removed.FullName);
            removed.Delete();
            Assert.Throws<DirectoryNotFoundException>(() => DocumentFactory.Instance.GenerateDoc(FakeRequest.GetImpedanceFake(), 800, "Screen"));

            // With no templates in that directory, the message names the French vendor's
            // template_fr.docx by its full path.
            DocumentFactory.Instance.SetTemplateDirectory(output.FullName);
            var error = Assert.Throws<FileNotFoundException>(() => DocumentFactory.Instance.GenerateDoc(FakeRequest.GetImpedanceFake(), 800, "Screen"));
            Assert.Contains(Path.Combine(output.FullName, "template_fr.docx"), error.Message);
        }
    }
}
