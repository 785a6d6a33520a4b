// Namespaces that report files import and take nothing from; declared (empty) so that the using
// directives compile.
namespace BrileNex.ITaxRules0910 { }
namespace BrileNex.ITaxRules0910.Forms { }
namespace BrileNex.Config0910 { }
namespace BrileNex.Compliances0910 { }
namespace BrileNex.Perform { }
namespace BrileNex.EnterpriseData0910 { }
namespace BrileNex.RLogic0910 { }
namespace BrileNex.RepOutput0910 { }
namespace BrileNex.AmicusLib0910 { }
namespace BrileNex.rules_reporting_0607 { }
