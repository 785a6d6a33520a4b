/*
 * Holds string constants: group labels whose two-digit prefixes order them, and error-code keys
 * for group validation and a server file check.
 */
namespace BrileNex.ITax0910.Library
{
    static class ConstFvnlValGroup
    {
        /// <summary>
        /// Each label starts with a zero-padded number, so an ordinal string sort yields 01 through
        /// 07 in declaration order.
        /// </summary>
        public const string Sal = "01 - Salary";
        public const string Hp = "02 - Hp";
        public const string Bp = "03 - B & Prof";
        public const string Cg = "04 - C Gain";
        public const string Os = "05 - Ifos";
        public const string D6a = "06 - Ded-6A";
        public const string Misc = "07 - Misc.";
    }

    static class ErrorCodes
    {
        public const string SrvFileExists = "Srv.File.Exists";

        public static class MstGroup
        {
            public const string GrpCodeIsEmpty = "Err.Group.GrpCodeIsEmpty";
            public const string GrpCodeIsNotUnique = "Err.Group.GrpCodeIsNotUnique";
            public const string GrpCodeHasInvalidChars = "Err.Group.GrpCodeHasInvalidChars";
        }
    }



}
