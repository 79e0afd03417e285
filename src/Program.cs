/*
 * Loads the XML named by the first argument, or else by the stored URL setting, into a DataSet,
 * shows the balloon, then runs the command form on both.
 */
namespace JalriZo {
    using System;
    using System.Data;
    using System.Windows.Forms;

    internal static class Program {
        [STAThread]
        static void Main(string[] args) {
            string URL = (args.Length > 0) ? args[0] : new Communation().GetRegistry("URL");
            DataSet DS = new DataSet();
            DS.ReadXml(URL);
            new ClassShowBaloon().Show();
            Application.Run(new FormCommand(DS, URL));
        }
    }
}
