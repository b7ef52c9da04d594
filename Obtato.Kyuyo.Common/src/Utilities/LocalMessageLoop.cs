/*
 * Pumps this thread's Win32 message queue by hand while a caller-supplied condition stays true,
 * dispatching posted, paint and sent messages through PeekMessage and DispatchMessageW.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace Obtato.Kyuyo.Common.Utilities {
	public class LocalMessageLoop {

		/// <summary>
		/// Sequential layout mirrors the Win32 MSG structure, with its POINT split into pt_x and
		/// pt_y.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		[Serializable]
		public struct MSG {
			public IntPtr hwnd;
			public int    message;
			public IntPtr wParam;
			public IntPtr lParam;
			public int    time;
			public int    pt_x;
			public int    pt_y;
		}

		private const Int32 QS_POSTMESSAGE = 0x0008;
		private const Int32 QS_TIMER = 0x0010;
		private const Int32 QS_PAINT = 0x0020;
		private const Int32 QS_SENDMESSAGE = 0x0040;
		private const Int32 QS_HOTKEY = 0x0080;

		private const Int32 PM_NOREMOVE = 0x0000;
		private const Int32 PM_REMOVE = 0x0001;
		private const Int32 PM_NOYIELD = 0x0002;
		/// <summary>
		/// PeekMessage reads message-type filters from the high word of its flags, hence the QS
		/// values shifted left by 16.
		/// </summary>
		private const Int32 PM_QS_POSTMESSAGE = (QS_POSTMESSAGE | QS_TIMER | QS_HOTKEY) << 16;
		private const Int32 PM_QS_PAINT = (QS_PAINT << 16);
		private const Int32 PM_QS_SENDMESSAGE = (QS_SENDMESSAGE << 16);

		public static HandleRef NullHandleRef = new HandleRef(null, IntPtr.Zero);


		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		public static extern bool PeekMessage([In, Out] ref MSG msg, [In] HandleRef hwnd, [In] Int32 msgMin, [In] Int32 msgMax, Int32 remove);

		[DllImport("user32.dll", CharSet = CharSet.Unicode, ExactSpelling = true, EntryPoint = "DispatchMessageW")]
		public static extern IntPtr DispatchMessageW([In] ref MSG msg);

		public LocalMessageLoop() {
		}

		public static void DoEvents(Func<bool> continueCond) {

			while(continueCond()) {
				MSG msg = new MSG();
				// A null window and a 0..0 range take messages for every window of the thread.
				// Keyboard and mouse input are not in the filter, so they stay queued.
				while(PeekMessage(ref msg, LocalMessageLoop.NullHandleRef, 0, 0
					, PM_REMOVE | PM_QS_POSTMESSAGE | PM_QS_PAINT | PM_QS_SENDMESSAGE)) {
					DispatchMessageW(ref msg);
				}

				// If the condition is false at entry, the method returns at once; otherwise it is
				// rechecked after each drain and pause.
				System.Threading.Thread.Sleep(50);
			}
		}
	}
}
