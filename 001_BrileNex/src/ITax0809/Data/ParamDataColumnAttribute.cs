/*
 * Attribute for properties that records how a property appears as a column in one or more named
 * layouts. It holds the layout names given to the constructor, plus optional width, header,
 * format, alignment, font and a ShowParticList flag. It stores these values and nothing more.
 * Anx_Misc_Prm applies it to M_Desc and M_Amt1 with the single layout dt2.
 */
using System;

namespace BrileNex.ITax0809.Data
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ParamDataColumnAttribute : Attribute
    {
        /// <summary>
        /// The constructor always replaces this empty array with its argument, so passing null
        /// leaves Configs null.
        /// </summary>
        private string [] mConfigs = new string[0];
        /// <summary>
        /// -1 marks a width that was never set; the string settings start empty, and ShowParticList
        /// starts false.
        /// </summary>
        private int mWidth = -1;
        private string mHeader = string.Empty;
        private string mFormat = string.Empty;
        private string mAlignment = string.Empty;
        private string mFont = string.Empty;
        private bool mShowParticList = false;
        /// <summary>
        /// Computed once for the type and returned by the static Type property, so callers get the
        /// attribute type without writing typeof.
        /// </summary>
        private static Type sType = typeof(ParamDataColumnAttribute);

        public ParamDataColumnAttribute(string [] pConfigs)
        {
            mConfigs = pConfigs;
        }

        public static Type Type
        {
            get
            {
                return sType;
            }
        }

        /// <summary>
        /// Has no setter, but it returns the stored array itself, so a caller can still change its
        /// elements.
        /// </summary>
        public string [] Configs
        {
            get
            {
                return mConfigs;
            }
        }

        public int Width
        {
            get
            {
                return mWidth;
            }
            set
            {
                mWidth = value;
            }
        }
        
        public string Header
        {
            get
            {
                return mHeader;
            }
            set
            {
                mHeader = value;
            }
        }

        public string Format
        {
            get
            {
                return mFormat;
            }
            set
            {
                mFormat = value;
            }
        }

        /// <summary>
        /// Kept as a plain string, such as MiddleRight on M_Amt1, so no value is checked when the
        /// attribute is applied; Font works the same way.
        /// </summary>
        public string Alignment
        {
            get
            {
                return mAlignment;
            }
            set
            {
                mAlignment = value;
            }
        }
        public string Font
        {
            get
            {
                return mFont;
            }
            set
            {
                mFont = value;
            }
        }

        public bool ShowParticList
        {
            get
            {
                return mShowParticList;
            }
            set
            {
                mShowParticList = value;
            }
        }
    }
}
