// Namespaces of the product that some files import but whose types none of them uses; declared
// (empty) so those using directives resolve.
namespace BrileNex.Apps0910.Abstraction { }
namespace BrileNex.Apps0910.Archive { }
namespace BrileNex.Apps0910.Commands { }
namespace BrileNex.Apps0910.Crypt { }
namespace BrileNex.Apps0910.DAL { }
namespace BrileNex.Apps0910.DB { }
namespace BrileNex.Apps0910.DBManager { }
namespace BrileNex.Apps0910.Defaults { }
namespace BrileNex.Apps0910.Exceptions { }
namespace BrileNex.Apps0910.GenericForms { }
namespace BrileNex.Apps0910.IO { }
namespace BrileNex.Apps0910.IOs { }
namespace BrileNex.Apps0910.Misc { }
namespace BrileNex.Apps0910.Model { }
namespace BrileNex.Apps0910.Plugin { }
namespace BrileNex.Apps0910.Relations { }
namespace BrileNex.Apps0910.UI { }
namespace BrileNex.Apps0910.UIControls { }
namespace BrileNex.Apps0910.Library.Binders { }
namespace BrileNex.Apps0910.Library.CnfData { }
namespace BrileNex.Apps0910.Library.MstClients { }
namespace BrileNex.Apps0910.Library.MstRtnCSN_CP { }
namespace BrileNex.Apps0910.Library.reports { }
namespace BrileNex.Apps0910.Library.ToolTipTranslator { }
namespace BrileNex.Apps0910.UI.Controls { }
