/*
 * Models an 8-byte native value as two 32-bit words. Assignment zeroes the target before the
 * native copy. Destruction frees the second word whenever it is nonzero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static FDNativeRuntime;

namespace std
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct bno
	{
		[SpecialName]
		public unsafe static void __CxxAssign(bno* target, bno* source)
		{
			*(int*)target = 0;
			*((int*)target + 1) = 0;
			FD_bno_operator_assign_92((boc*)(void*)target, (boc*)(void*)source);
		}

		[SpecialName]
		public unsafe static void Destruct(bno* target)
		{
			uint num = *((uint*)target + 1);
			// A zero second word means there is nothing to free.
			if (num != 0)
			{
				FD_SafeDelete(num);
			}
		}
	}
}
