/*
 * Fills the static fields of a given type with delegates at runtime by resolving tokens in the
 * assembly's manifest module.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace DelegateProxies
{
	internal class DelegateResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Resolve_Delegates(int typemdt)
		{
			// typemdt plus the constant forms a type token, and the resolved type is also the
			// delegate type each field receives.
			Type type = DelegateResolver._Module.ResolveType(33554432 + typemdt);
			foreach (FieldInfo fieldInfo in type.GetFields())
			{
				// Each field's method is found by adding a fixed offset to the field's own token,
				// and SetValue(null) requires every public field to be static.
				MethodInfo methodInfo = (MethodInfo)DelegateResolver._Module.ResolveMethod(fieldInfo.MetadataToken + 100663296);
				fieldInfo.SetValue(null, Delegate.CreateDelegate(type, methodInfo));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DelegateResolver()
		{
			EasyNamer.Runtime.Constructor_Hook.Enter();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DelegateResolver()
		{
			EasyNamer.Runtime.Constructor_Hook.Enter();
			DelegateResolver._Module = typeof(DelegateResolver).Assembly.ManifestModule;
		}

		internal static Module _Module;

		internal delegate void ObjectHandler(object o);
	}
}
