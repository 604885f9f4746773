/*
 * Generates the French and the English sample quotations with the shared DocumentFactory and
 * prints the path that each GenerateDoc call returns. The template and output directories must be
 * set on that singleton before the first GenerateDoc call.
 */
using System;
using System.IO;
using TelvoRix.Factory;
using TelvoRix.Fake;

namespace TelvoRix.Example
{
    /// <summary>
    /// Writes both sample quotations into the directory given as argument.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Without an argument, the files go to "out" under the working directory.
            var output = args.Length > 0 ? args[0] : "out";
            Directory.CreateDirectory(output);

            DocumentFactory.Instance.SetTemplateDirectory(Path.Combine(AppContext.BaseDirectory, "Templates"));
            DocumentFactory.Instance.SetOutputDirectory(output);

            var impedance = FakeRequest.GetImpedanceFake();
            Console.WriteLine(DocumentFactory.Instance.GenerateDoc(impedance, impedance.Cabinet.CabinetPrice, "Écran hall d'accueil"));

            var evsavelCorp = FakeRequest.GetEvsavelCorpFake();
            Console.WriteLine(DocumentFactory.Instance.GenerateDoc(evsavelCorp, evsavelCorp.Cabinet.CabinetPrice, "Lobby screen"));
        }
    }
}
