/*
 * Describes how a property appears as a grid column under a named configuration: header, width,
 * format, alignment, font, a particulars-list flag and the column class. AllowMultiple lets one
 * property carry a separate attribute for each configuration, as O_Desc does for dt2 and dt3. Only
 * the configuration name is required; the other settings are optional named arguments with the
 * defaults below.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using tattva2.forms;
using tattva2.app.printing;
using BrileNex.Apps0809.Data;
using BrileNex.Apps0809.Library;
using tattva2.support;

namespace BrileNex.ITax0809.Data
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class NpcColAttribute : Attribute
    {
        private string mConfig = String.Empty;
        private int mWidth = -1;
        private string mHeader = String.Empty;
        private string mFormat = String.Empty;
        private DataGridViewContentAlignment mAlignment = DataGridViewContentAlignment.MiddleLeft;
        private string mFont = String.Empty;
        private bool mShowParticList = false;

        /// <summary>
        /// Columns default to the text box column type.
        /// </summary>
        private Type mDgvColType = typeof(DataGridViewTextBoxColumn);
        /// <summary>
        /// The attribute's Type, cached once and exposed through the static Type property for
        /// reflection lookups.
        /// </summary>
        private static Type sType = typeof(NpcColAttribute);

        public NpcColAttribute(string pConfig)
        {
            this.mConfig = pConfig;
        }

        public static Type Type { get { return sType; } }

        public string Config
        {
            get { return this.mConfig; }
        }

        public int Width
        {
            get { return this.mWidth; }
            set { this.mWidth = value; }
        }

        public string Header
        {
            get { return this.mHeader; }
            set { this.mHeader = value; }
        }

        public string Format
        {
            get { return this.mFormat; }
            set { this.mFormat = value; }
        }

        public DataGridViewContentAlignment Alignment
        {
            get { return this.mAlignment; }
            set { this.mAlignment = value; }
        }

        public string Font
        {
            get { return this.mFont; }
            set { this.mFont = value; }
        }

        public bool ShowParticList
        {
            get { return this.mShowParticList; }
            set { this.mShowParticList = value; }
        }

        public Type ColumnType
        {
            get { return this.mDgvColType; }
            set
            {
                // Accepts only DataGridViewColumn or a subclass. Any other type, including null,
                // since IsAssignableFrom returns false for it, throws and leaves the current
                // column type unchanged.
                if (!typeof(DataGridViewColumn).IsAssignableFrom(value))
                {
                    throw new BrileNexBaseException("Give a DataGridViewColumn");
                }
                this.mDgvColType = value;
            }
        }
    }
}
