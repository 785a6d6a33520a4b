/*
 * Starts the client: loads the log4net settings from the application's configuration, fixes the
 * culture to en-GB so dates read day-first, and runs the main form until it closes. Any exception
 * that escapes the form is logged as fatal, and then the process ends.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using BrileNex.Apps0910.Forms;

namespace BrileNex.eTds0910.Client
{
   static class Program
   {
      /// <summary>
      /// The main entry point for the eTds client.
      /// </summary>
      [STAThread]
      static void Main()
      {
         // Logging is set up first so that the fatal log in the catch below has its configuration.
         XmlConfigurator.Configure();
         Application.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("en-GB");
         Application.EnableVisualStyles();
         Application.SetCompatibleTextRenderingDefault(false);
         try
         {
            Application.Run(new Tds_FrmEntprsClient());
         }
         catch (Exception ex)
         {
            ILog lLogger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
            lLogger.Fatal("Unhandled Error in Application", ex);
         }
      }
   }
}
