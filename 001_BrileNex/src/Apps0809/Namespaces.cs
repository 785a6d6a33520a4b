// Namespaces of the 2008-09 program that its files import but take no type from.
namespace BrileNex.Apps0809.Forms { }
namespace BrileNex.Apps0809.Reporting { }
namespace BrileNex.Apps0809.UI { }
namespace BrileNex.Apps0809.UIServices { }
namespace BrileNex.ITax0809.Reporting { }
namespace BrileNex.EnterpriseData0809 { }
