/*
 * Generates classes at run time that copy an object of an old type O into a new instance of type
 * N, for any N marked with a MigrationAttribute whose OldType is O. One shared instance, reached
 * through Value, holds a dynamic assembly and module created by the static constructor and caches
 * one generated implementation per N. GetMigrateType looks up or builds the IMigrateType<O, N>.
 * BuildNewMigrType defines the type, and CreateMethod emits its Migrate method, which copies
 * matching properties, truncates strings where a length is given, and then invokes the callback.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Collections.Generic;

using tattva2;
using BrileNex.Apps0910.Data;
using BrileNex.Apps0910.Library;

namespace BrileNex.Apps0910.Services
{
	class MigrationBuilder
	{
		static MigrationBuilder sValue;
		public static MigrationBuilder Value { get { return sValue; } }

		static AssemblyBuilder sAssemblyBldr;
		static ModuleBuilder sModuleBldr;

		/// <summary>
		/// Keyed on N alone, so the first O used with a given N decides which implementation is
		/// cached.
		/// </summary>
		Dictionary<Type, object> dicMigrates = new Dictionary<Type, object>();

		MigrationBuilder() { }
		static MigrationBuilder()
		{
			sValue = new MigrationBuilder();

			sAssemblyBldr = null;
			sModuleBldr = null;

			AssemblyName mBldrName = new AssemblyName("AssemblyMigrate");
			// AssemblyBuilderAccess.Run keeps the generated types in memory only; they cannot be
			// saved to disk.
			sAssemblyBldr = Thread.GetDomain().DefineDynamicAssembly(mBldrName,
				AssemblyBuilderAccess.Run);
			sModuleBldr = sAssemblyBldr.DefineDynamicModule("ModuleMigrate");
		}

		/// <summary>
		/// Returns null when N has no MigrationAttribute or its OldType is not O. Such misses are
		/// not cached, so the attribute check repeats on every call.
		/// </summary>
		public IMigrateType<O, N> GetMigrateType<O, N>()
			where N : new()
		{
			Type mNewType = typeof(N);
			object mIMigr = null;
			if (!dicMigrates.TryGetValue(mNewType, out mIMigr))
			{
				MigrationAttribute mAttr = (MigrationAttribute)Attribute.GetCustomAttribute(mNewType, typeof(MigrationAttribute));
				if (mAttr != null)
				{
					if (mAttr.OldType.Equals(typeof(O)))
					{
						IMigrateType<O, N> mNewType_Migrate = BuildNewMigrType<O, N>();
						mIMigr = mNewType_Migrate;
						dicMigrates[mNewType] = mIMigr;
					}
				}
			}
			return (IMigrateType<O, N>)mIMigr;
		}

		/// <summary>
		/// Names the generated type "IMigrate_" plus N's simple name, creates it, and returns an
		/// instance made through its default constructor.
		/// </summary>
		IMigrateType<O, N> BuildNewMigrType<O, N>()
			where N : new()
		{
			Type mInterface = typeof(IMigrateType<O, N>);
			Type mNewClass = typeof(N);

			TypeBuilder mMigrTypeBldr = sModuleBldr.DefineType("IMigrate_" + mNewClass.Name, TypeAttributes.NotPublic);
			mMigrTypeBldr.AddInterfaceImplementation(mInterface);

			CreateMethod<O, N>(mInterface, mMigrTypeBldr);

			Type mMigrType = mMigrTypeBldr.CreateType();
			return (IMigrateType<O, N>)Activator.CreateInstance(mMigrType);
		}

		/// <summary>
		/// Emits Migrate(O old, MigrateCallback&lt;O, N&gt; callback), which returns N. In the IL,
		/// argument 0 is the generated instance, 1 is the old object and 2 is the callback.
		/// </summary>
		void CreateMethod<O, N>(Type pParent, TypeBuilder pMigrTypeBldr)
		{
			Type mOldType = typeof(O);
			Type mNewType = typeof(N);

			List<PropertyInfo> mNewProps = new List<PropertyInfo>();
			Dictionary<string, PropertyInfo> mOldProps = new Dictionary<string, PropertyInfo>();
			PropertyInfo mProp;
			// Only readable old properties can serve as sources; a later property with the same
			// name replaces an earlier one in the dictionary.
			foreach (PropertyInfo mReflProp in mOldType.GetProperties())
			{
				mProp = mReflProp;
				if (mProp.GetGetMethod() != null)
				{
					mOldProps[mProp.Name] = mProp;
				}
			}

			foreach (PropertyInfo mReflProp in mNewType.GetProperties())
			{
				mProp = mReflProp;
				// Only writable new properties take part, and MigrationIgnoreAttribute excludes
				// one even when a matching old property exists.
				if (mProp.GetSetMethod() != null && Attribute.GetCustomAttribute(mProp, typeof(MigrationIgnoreAttribute)) == null)
				{
					mNewProps.Add(mProp);
				}
			}

			MethodInfo mIMigrateType_Migrate = pParent.GetMethod("Migrate");

			MethodBuilder mMethod = pMigrTypeBldr.DefineMethod(mIMigrateType_Migrate.Name, MethodAttributes.Public | MethodAttributes.Virtual, mNewType, new Type[] { mOldType, typeof(MigrateCallback<O, N>) });
			ILGenerator mMthdIL = mMethod.GetILGenerator();

			MethodInfo MethodTruncateMigr = typeof(UtilsPublic).GetMethod("TruncateMigr");

			LocalBuilder mNewClassInstance = mMthdIL.DeclareLocal(mNewType);

			// Needs a public parameterless constructor on N, which the new() constraint on
			// GetMigrateType ensures. Stloc_0 works because mNewClassInstance is the first local
			// declared.
			mMthdIL.Emit(OpCodes.Newobj, mNewType.GetConstructor(Type.EmptyTypes));
			mMthdIL.Emit(OpCodes.Stloc_0);

			//Property copy,
			string mOldPropName;
			MigrationValueAttribute mMigrateAttr;
			PropertyInfo mOldProp;
			foreach (PropertyInfo mNewProp in mNewProps)
			{
				//inline attribute support
				mOldPropName = mNewProp.Name;
				mMigrateAttr = (MigrationValueAttribute)Attribute.GetCustomAttribute(mNewProp, typeof(MigrationValueAttribute));
				if (mMigrateAttr != null)
				{
					// An attribute with an empty OldPropName keeps the new property's own name as
					// the source.
					if (UtilsString.HasContent(mMigrateAttr.OldPropName))
					{
						mOldPropName = mMigrateAttr.OldPropName;
					}
				}

				mOldProp = null;
				if (mOldProps.TryGetValue(mOldPropName, out mOldProp))
				{
					// Copies only when the types match exactly, so an int old property never fills
					// a long new one. New properties without a match keep whatever N's constructor
					// set.
					if (mNewProp.PropertyType.Equals(mOldProp.PropertyType))
					{
						mMthdIL.Emit(OpCodes.Ldloc_0);

						mMthdIL.Emit(OpCodes.Ldarg_1);
						mMthdIL.Emit(OpCodes.Callvirt, mOldProp.GetGetMethod());

						//inline attribute support
						if (typeof(string).Equals(mNewProp.PropertyType))
						{
							DataAttribute mNewDataAttr = (DataAttribute)Attribute.GetCustomAttribute(mNewProp, typeof(DataAttribute));
							// The stack holds the old string; pushing the length and calling
							// TruncateMigr leaves its result, which the setter then receives. With
							// no DataAttribute or a Length of 0, the string is copied as is.
							if (mNewDataAttr != null && mNewDataAttr.Length > 0)
							{
								mMthdIL.Emit(OpCodes.Ldc_I4, mNewDataAttr.Length);
								mMthdIL.Emit(OpCodes.Call, MethodTruncateMigr);
							}
						}

						mMthdIL.Emit(OpCodes.Callvirt, mNewProp.GetSetMethod());
					}
				}
			}

			mMthdIL.Emit(OpCodes.Ldarg_2);
			Label ifNULL = mMthdIL.DefineLabel();
			// A null callback jumps straight to returning the new object. Otherwise the callback
			// is invoked with the old object and the filled new one, so it can adjust values after
			// the copy.
			mMthdIL.Emit(OpCodes.Brfalse_S, ifNULL);

			mMthdIL.Emit(OpCodes.Ldarg_2);

			mMthdIL.Emit(OpCodes.Ldarg_1);
			mMthdIL.Emit(OpCodes.Ldloc_0);
			mMthdIL.Emit(OpCodes.Callvirt, typeof(MigrateCallback<O, N>).GetMethod("Invoke"));
			mMthdIL.MarkLabel(ifNULL);

			mMthdIL.Emit(OpCodes.Ldloc_0);
			mMthdIL.Emit(OpCodes.Ret);

			// Binds the emitted method to IMigrateType<O, N>.Migrate, so calls through the
			// interface reach it.
			pMigrTypeBldr.DefineMethodOverride(mMethod, mIMigrateType_Migrate);
		}

	}
}
