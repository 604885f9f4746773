using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using TelvoRix.Dto;

namespace TelvoRix.Factory.Processing
{
    /// <summary>
    /// Fills a copy of a quotation template: each {key} placeholder gets its field, and the
    /// products follow the cabinet line of the product table. The template file is never changed.
    /// </summary>
    public static class FormFiller
    {
        public static byte[] GetWordReport(string templatePath, Request request, double cabinet_price, string screen)
        {
            var fields = FieldsFactory.Instance.GenerateFields(request, cabinet_price);
            fields.Add("screen", screen);

            using (var stream = new MemoryStream())
            {
                var template = File.ReadAllBytes(templatePath);
                stream.Write(template, 0, template.Length);

                using (var document = WordprocessingDocument.Open(stream, true))
                {
                    var body = document.MainDocumentPart.Document.Body;
                    var row = body.Descendants<TableRow>().First(r => r.InnerText.Contains("{cabinet_name}"));

                    // A placeholder is typed within one run, so one text element holds it whole; a
                    // null value leaves it empty.
                    foreach (var text in body.Descendants<Text>())
                    {
                        foreach (var field in fields)
                            text.Text = text.Text.Replace($"{{{field.Key}}}", field.Value);
                    }

                    foreach (var p in request.Products)
                        row = row.InsertAfterSelf(TableFactory.AddRow(p.Name, p.Description, p.Quantity, p.Price));
                }

                return stream.ToArray();
            }
        }
    }
}
