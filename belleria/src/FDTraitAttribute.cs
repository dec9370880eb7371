/*
 * Defines a 24-byte sequential native value type whose assignment copies by handing the target and
 * source pointers to a native routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static FDNativeRuntime;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[UnsafeValueType]
[NativeCppClass]
internal struct FDTraitAttribute
{
	[SpecialName]
	public unsafe static void __CxxAssign(FDTraitAttribute* target, FDTraitAttribute* source)
	{
		FD_FDTraitAttribute_ctor_89(target, source);
	}
}
