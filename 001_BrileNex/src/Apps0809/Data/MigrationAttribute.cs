using System;

namespace BrileNex.Apps0809.Data
{
	/// <summary>
	/// Names the previous year's class that a data class is migrated from.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class MigrationAttribute : Attribute
	{
		private Type mOldType;

		public MigrationAttribute(Type pOldType)
		{
			mOldType = pOldType;
		}

		public Type OldType
		{
			get { return mOldType; }
		}
	}

	/// <summary>
	/// Keeps a property out of migration: it is not copied from the previous year's class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class MigrationIgnoreAttribute : Attribute
	{
	}
}
