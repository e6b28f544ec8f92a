/*
 * Declares a contract for reading and writing one unsigned 64-bit value.
 */
using System.Resources;

using System.Runtime.CompilerServices;

namespace LuckyDraw
{
	internal interface IUInt64Value
	{
		[SpecialName]
		ulong GetValue();

		[SpecialName]
		void SetValue(ulong value);
	}
}
