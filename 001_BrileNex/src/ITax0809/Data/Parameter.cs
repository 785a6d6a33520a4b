using System;
using System.Collections.Generic;
using tattva2;
using tattva2.sql;
using BrileNex.Apps0809.Data;

namespace BrileNex.ITax0809.Data
{
	/// <summary>
	/// A master parameter: one item of the rules (P_Fix_Cd), its heading code (P_Code), text and sections.
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "Parameter")]
	public class Parameter
	{
		private string mP_Fix_Cd = "";
		private string mP_Code = "";
		private string mP_Items = "";
		private string mP_Sections = "";

		[Data(20, NullValue = ""), Column(Key = true, NotNull = true)]
		public string P_Fix_Cd { get { return mP_Fix_Cd; } set { mP_Fix_Cd = value; } }

		[Data(20, NullValue = ""), Column(NotNull = false)]
		public string P_Code { get { return mP_Code; } set { mP_Code = value; } }

		[Data(150, NullValue = ""), Column(NotNull = false)]
		public string P_Items { get { return mP_Items; } set { mP_Items = value; } }

		[Data(30, NullValue = ""), Column(NotNull = false)]
		public string P_Sections { get { return mP_Sections; } set { mP_Sections = value; } }
	}

	/// <summary>
	/// The master parameters in memory, looked up by the start of P_Fix_Cd.
	/// </summary>
	public class MasterParams : List<Parameter>
	{
		private static readonly MasterParams sInstance = new MasterParams();

		public static MasterParams Instance { get { return sInstance; } }

		/// <summary>The parameters whose P_Fix_Cd starts with pPrefix, in order</summary>
		public Parameter[] this[string pPrefix]
		{
			get { return FindAll(delegate(Parameter p) { return p.P_Fix_Cd.StartsWith(pPrefix); }).ToArray(); }
		}

		/// <summary>The parameters whose P_Fix_Cd starts with pPrefix and is pLength long</summary>
		public Parameter[] this[string pPrefix, int pLength]
		{
			get { return FindAll(delegate(Parameter p) { return p.P_Fix_Cd.Length == pLength && p.P_Fix_Cd.StartsWith(pPrefix); }).ToArray(); }
		}

		/// <summary>The parameter of the code, or null</summary>
		public Parameter GetByPFixCd(string pPFixCd)
		{
			return Find(delegate(Parameter p) { return p.P_Fix_Cd == pPFixCd; });
		}
	}

	/// <summary>
	/// The value (U_Value) the office gave a user parameter (P_Fix_Cd).
	/// </summary>
	[Serializable, Table(typeof(IT0809), Name = "UserParam")]
	public class UserParam
	{
		private string mP_Fix_Cd = "";
		private string mU_Value = "";

		[Data(30, NullValue = ""), Column(Key = true, NotNull = true)]
		public string P_Fix_Cd { get { return mP_Fix_Cd; } set { mP_Fix_Cd = value; } }

		[Data(100, NullValue = ""), Column(NotNull = false)]
		public string U_Value { get { return mU_Value; } set { mU_Value = value; } }
	}

	/// <summary>
	/// The modes of capital-gain rows (Cg_Module): capital gains and special income.
	/// </summary>
	public static class iCGMode
	{
		public static readonly string[] sCgModes = new string[] { "Capital Gains", "Special Income" };
		public static readonly int[] iCgModes = new int[] { 1, 2 };

		/// <summary>The Cg_Module of a module's rows; 0 for a module without them</summary>
		public static int GetCgMode(eModules pModule)
		{
			switch (pModule)
			{
				case eModules.CapitalGains: return iCgModes[0];
				case eModules.SpecI: return iCgModes[1];
				default: return 0;
			}
		}
	}

	/// <summary>
	/// Kinds of the sale of a capital asset (Cg_Spd): 1 S, 2 P, 3 D.
	/// </summary>
	public static class iCgSpdType
	{
		public static readonly string[] sCgSpdTypes = new string[] { "S", "P", "D" };
		public static readonly int[] iCgSpdTypes = new int[] { 1, 2, 3 };
	}
}
