namespace BrileNex.ITax0910.Reports {
}
