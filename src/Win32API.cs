/*
 * Declares Win32 calls for restoring and raising a window and sending it WM_COPYDATA, plus the
 * COPYDATASTRUCT that message carries.
 */
using System;
using System.Runtime.InteropServices;

namespace Win32API
{
	/// <summary> user32/kernel32 calls that CProgr uses to hand parameters to the running instance. </summary>
	public static class Win32
	{
		public const int SW_RESTORE = 9;
		public const int WM_COPYDATA = 0x4A;

		/// <summary>
		/// Sequential layout matches the Windows COPYDATASTRUCT field order: dwData, byte count
		/// cbData, pointer lpData.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct CopyDataStruct : IDisposable
		{
			public IntPtr dwData;
			public int cbData;
			public IntPtr lpData;

			/// <summary>
			/// lpData goes to LocalFree, so it must come from LocalAlloc; zeroing it makes a second
			/// Dispose of this variable a no-op.
			/// </summary>
			public void Dispose()
			{
				if (lpData != IntPtr.Zero)
				{
					LocalFree(lpData);
					lpData = IntPtr.Zero;
				}
			}
		}

		[DllImport("user32.dll")]
		public static extern bool IsIconic(IntPtr hWnd);
		[DllImport("user32.dll")]
		public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);
		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref CopyDataStruct lParam);
		[DllImport("kernel32.dll")]
		public static extern IntPtr LocalAlloc(int uFlags, int uBytes);
		[DllImport("kernel32.dll")]
		public static extern IntPtr LocalFree(IntPtr hMem);
	}
}
