/*
 * Runs the service process: it configures log4net from the application config and initialises the
 * library's logging before handing a new Service to ServiceBase.Run, and logs any startup
 * exception as fatal.
 */
using System;
using System.Reflection;
using System.ServiceProcess;
using BrileNex.Apps0910.EnterpriseService;
using BrileNex.Apps0910.Library;
using log4net;
using log4net.Config;

namespace BrileNex.Apps0910.EnterpriseService
{
   class ApplicationMain
   {
      static void Main(string[] args)
      {
         try
         {
            XmlConfigurator.Configure();
            UtilsApp.InitTattvaLogging();
            Service lService = new Service();
            ServiceBase.Run(lService);
         }
         catch (Exception ex)
         {
            ILog lLogger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.Name);
            lLogger.Fatal(ex, ex);
         }
      }
   }
}
