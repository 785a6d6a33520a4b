/*
 * Starts the program as a Windows service once logging is set up, and logs any startup exception
 * as fatal.
 */
using BrileNex.Apps0910.Library;
using log4net;
using log4net.Config;
using System;
using System.Reflection;
using System.ServiceProcess;

namespace BrileNex.Apps0910.EnterpriseService
{
    /// <summary>
    /// Contains program entripoint.
    /// </summary>
    class ApplicationMain
    {

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // log4net is configured before anything else so that later steps and the catch
                // block can write to the log.
                XmlConfigurator.Configure();
                UtilsApp.InitTattvaLogging();

                Service service = new Service();
                // Run blocks until the service stops.
                ServiceBase.Run(service);
            }
            catch (Exception ex)
            {
                // The logger is named after the declaring class, ApplicationMain.
                ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.Name);
                log.Fatal(ex, ex);
            }
        }
    }
}
