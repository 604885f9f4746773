/*
 * Writes a quotation request out as a Word file: GenerateDoc picks a template by vendor, has
 * FormFiller build the bytes and saves them in the output directory. One lazily created instance
 * shares the static template names and directories with every caller, and the setters change them
 * for all later calls. Both directories start as the current directory at the time the type is
 * first used.
 */
using System;
using System.IO;
using TelvoRix.Dto;
using TelvoRix.Factory.Processing;

namespace TelvoRix.Factory
{
    public class DocumentFactory
    {
        private static volatile DocumentFactory instance;
        private static string[] templates = new string[2];
        private static string templateDirectory = Directory.GetCurrentDirectory();
        private static string outputDirectory = Directory.GetCurrentDirectory();
        private static object syncRoot = new object();

        private DocumentFactory()
        {
            templates[0] = "template_fr.docx";
            templates[1] = "template_en.docx";
        }

        public static DocumentFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DocumentFactory();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// A directory that does not exist is ignored without error, and the previous directory
        /// stays in use.
        /// </summary>
        public void SetTemplateDirectory(string directory)
        {
            if (!Directory.Exists(directory))
                return;

            templateDirectory = directory;
        }

        public void SetOutputDirectory(string directory)
        {
            if (!Directory.Exists(directory))
                return;

            outputDirectory = directory;
        }

        public string GenerateDoc(Request request, double cabinet_price, string screen)
        {
            // The vendor's integer value indexes the two-entry template array, so only 0 and 1
            // resolve; any other value throws IndexOutOfRangeException.
            var vendor = (int)request.Vendor;
            var templatePath = Path.Combine(templateDirectory, templates[vendor]);

            if (!File.Exists(templatePath))
                throw new FileNotFoundException($"template {templatePath} is not found!");

            var ticks = DateTime.Now.Ticks;

            // Checked only after the template lookup.
            if (string.IsNullOrEmpty(request.Number))
                throw new Exception("quotation number is not defined!");

            // The quotation number plus the tick count keeps repeat runs for one number apart.
            var outputFilename = Path.Combine(outputDirectory, $"{request.Number}_{ticks}.docx");
            var content = FormFiller.GetWordReport(templatePath, request, cabinet_price, screen);

            // A write failure throws, so the returned path always names a written file.
            File.WriteAllBytes(outputFilename, content);

            return outputFilename;
        }
    }
}
