using System;

namespace BrileNex.Apps0910.Data
{
	/// <summary>The type of last year this type is migrated from</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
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

	/// <summary>A property the migration does not copy</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class MigrationIgnoreAttribute : Attribute
	{
	}

	/// <summary>A property the migration copies from the old property of another name</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class MigrationValueAttribute : Attribute
	{
		private string mOldPropName;

		public MigrationValueAttribute(string pOldPropName)
		{
			mOldPropName = pOldPropName;
		}

		public string OldPropName
		{
			get { return mOldPropName; }
		}
	}

	/// <summary>Called after a record is migrated, with the old and the new record</summary>
	public delegate void MigrateCallback<O, N>(O pOld, N pNew);

	/// <summary>Makes this year's record from last year's (built by MigrationBuilder)</summary>
	public interface IMigrateType<O, N>
	{
		N Migrate(O pOld, MigrateCallback<O, N> pCallback);
	}
}
