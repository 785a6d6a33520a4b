// Namespaces that report files import and take nothing from. Each gets one empty class so that
// the using directives compile.
namespace BrileNex.ITaxRules0910 { internal class ReportsImport { } }
namespace BrileNex.ITaxRules0910.Forms { internal class ReportsImport { } }
namespace BrileNex.Config0910 { internal class ReportsImport { } }
namespace BrileNex.Compliances0910 { internal class ReportsImport { } }
namespace BrileNex.Perform { internal class ReportsImport { } }
namespace BrileNex.EnterpriseData0910 { internal class ReportsImport { } }
namespace BrileNex.RLogic0910 { internal class ReportsImport { } }
namespace BrileNex.RepOutput0910 { internal class ReportsImport { } }
namespace BrileNex.AmicusLib0910 { internal class ReportsImport { } }
namespace BrileNex.rules_reporting_0607 { internal class ReportsImport { } }
