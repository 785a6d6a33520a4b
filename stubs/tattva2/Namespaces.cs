// Stand-in for tattva2: namespaces the code imports but uses nothing from. A namespace exists in a
// referenced assembly only if it holds a type, so each holds one empty internal class.
namespace tattva2.Library { internal class NsMarker { } }
namespace tattva2.library { internal class NsMarker { } }
namespace tattva2.gui { internal class NsMarker { } }
namespace tattva2.Lib { internal class NsMarker { } }
namespace tattva2.Lib.Sql { internal class NsMarker { } }
namespace tattva2.db { internal class NsMarker { } }
namespace tattva2.security { internal class NsMarker { } }
namespace tattva2.net.serviceutils { internal class NsMarker { } }
namespace tattva2.utils { internal class NsMarker { } }
namespace tattva2.windows.utilities { internal class NsMarker { } }
namespace tattva2.reports { internal class NsMarker { } }
namespace tattva2.support { internal class NsMarker { } }
namespace tattva2.app.printing { internal class NsMarker { } }
namespace tattva2.xmlData2 { internal class NsMarker { } }
namespace tattva2.Auth { internal class NsMarker { } }
namespace tattva2.md5 { internal class NsMarker { } }
namespace tattva2.cryptogr { internal class NsMarker { } }
namespace tattva2.core.log { internal class NsMarker { } }
namespace tattva2.rpt { internal class NsMarker { } }
namespace tattva2.forms.reporting { internal class NsMarker { } }
