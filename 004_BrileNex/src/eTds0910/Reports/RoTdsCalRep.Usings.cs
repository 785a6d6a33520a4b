#region NameSpaces : 16Jul09 : Even if .NET style is "Using", this should be at top always

using System.Windows.Forms;

using tattva=BrileNex.Apps0910.Library;
using cmn=BrileNex.Config0910;

using tattva2.forms;

using tLib=BrileNex.eTds0910.Library;
using tData=BrileNex.eTds0910.Data;
using tFrm=BrileNex.eTds0910.Forms;
using tComp=BrileNex.Compliances0910;

using Itax=BrileNex.ITax0910.Data;
using Irept=BrileNex.ITax0910.Reports;
using Frm=BrileNex.Apps0910.Forms;
using App=BrileNex.Apps0910.Data;
using Crpt=BrileNex.Apps0910.Reports;

using ko=BrileNex.Apps0910.Reports;

#endregion NameSpaces


namespace BrileNex.eTds0910.Reports {
}//Nm
