/*
 * Tests the Win32 memory helpers, which address memory through integer block handles wrapped in
 * IntPtr. Blocks come from Alloc zeroed, keep their bytes when grown by Realloc, and are freed
 * with Free. MulDiv multiplies, then divides with rounding.
 */
using System;
using BraraFen;
using Xunit;

namespace Codecs.Tests
{
	/// <summary>
	/// The Windows memory helpers of BraraFen.Win32, on the kernel32 stand-in.
	/// </summary>
	public class Win32Tests
	{
		[Fact]
		public void AllocatedMemoryIsZeroedKeepsItsDataWhenGrownAndIsCopied()
		{
			int block = Win32.Alloc(8);
			Assert.True(block > 0);
			byte[] read = new byte[8];
			Win32.CopyMemory(read, new IntPtr(block), 8);
			Assert.Equal(new byte[8], read);

			Win32.CopyMemory(new IntPtr(block), new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 8);
			// Realloc's return value is kept because the grown block may have a new handle.
			block = Win32.Realloc(block, 100000);
			Win32.CopyMemory(read, new IntPtr(block), 8);
			Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, read);

			Win32.ZeroMemory(new IntPtr(block), 4);
			Win32.CopyMemory(read, new IntPtr(block), 8);
			Assert.Equal(new byte[] { 0, 0, 0, 0, 5, 6, 7, 8 }, read);
			Win32.Free(block);
		}

		[Fact]
		public void MulDivRoundsAndRefusesADivisionByZero()
		{
			// Here 7*3/2 is 10.5, which becomes 11, and -10.5 becomes -11.
			Assert.Equal(11, Win32.MulDiv(7, 3, 2));
			Assert.Equal(-11, Win32.MulDiv(-7, 3, 2));
			// The product 3000000000 exceeds int, yet the quotient 1500000000 still comes back.
			Assert.Equal(1500000000, Win32.MulDiv(1000000000, 3, 2));
			Assert.Equal(-1, Win32.MulDiv(1, 1, 0));
		}
	}
}
