using System;
using System.Configuration.Install;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using log4net.Config;

namespace BrileNex.Apps0910.EnterpriseServiceMgr
{
   static class Program
   {
      /// <summary>
      /// The main entry point for the application.
      /// </summary>
      [STAThread]
      static void Main()
      {
         // Must precede creating the form, whose static logger is created on first use of its
         // type.
         XmlConfigurator.Configure();
         // Fixes en-GB formatting on the UI thread, whatever the machine's regional settings.
         Application.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("en-GB");
         Application.EnableVisualStyles();
         Application.SetCompatibleTextRenderingDefault(false);
         // Mono quits on an exception a handler leaves (its UserInteractive is false); this shows the dialog .NET shows.
         Application.ThreadException += delegate(Object s, System.Threading.ThreadExceptionEventArgs e) { new ThreadExceptionDialog(e.Exception).ShowDialog(); };
         try
         {
            // Exceptions escaping the message loop are logged as fatal, and the application then
            // exits.
            Application.Run(new FrmEntSrvrMgr());
         }
         catch (Exception ex)
         {
            ILog lLogger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
            lLogger.Fatal("Unhandled Error in Application", ex);
         }
      }
   }
}
