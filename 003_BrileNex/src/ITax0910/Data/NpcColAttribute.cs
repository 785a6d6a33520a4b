using System;
using System.Reflection;
using System.Windows.Forms;
using tattva2.forms;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.ITax0910.Data
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class NpcColAttribute : Attribute
    {
        private string mConfig = String.Empty;
        private int mWidth = -1;
        private string mHeader = String.Empty;
        private string mFormat = String.Empty;
        private DataGridViewContentAlignment mAlignment = DataGridViewContentAlignment.MiddleLeft;
        private bool mShowParticList = false;

        private Type mDgvColType = typeof(DataGridViewTextBoxColumn);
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
                if (!typeof(DataGridViewColumn).IsAssignableFrom(value))
                {
                    throw new BrileNexBaseException("Give a DataGridViewColumn");
                }
                this.mDgvColType = value;
            }
        }
    }
}
