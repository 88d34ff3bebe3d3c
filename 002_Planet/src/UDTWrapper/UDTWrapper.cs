/*
 * Declares the entry points of the native udtex library through P/Invoke. Sockets are plain Int32
 * handles, and the data calls take a raw buffer pointer together with a length.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace UDTWrapper
{
	public class UDTWrapper 
	{
		const string _dllName = "udtex";

		[DllImport(_dllName)]
		public static extern Int32 _CreateSocket();

		[DllImport(_dllName)]
		public static extern Int32 _CloseSocket(Int32 Handle);

		[DllImport(_dllName)]
		public static extern Int32 _Connect(Int32 Handle, String Host, Int32 Port);

		/// <summary>
		/// Returns a pointer to native memory rather than a managed string.
		/// </summary>
		[DllImport(_dllName)]
		public static extern IntPtr _GetLastErrorDescr();

		[DllImport(_dllName)]
		public static extern Int32 _SendText(Int32 Handle, String Text);

		[DllImport(_dllName)]
		public static extern Int32 _SendData(Int32 Handle, IntPtr Buf, Int32 Len);

		[DllImport(_dllName)]
		public static extern Int32 _RecvData(Int32 Handle, IntPtr Buf, Int32 MaxLen);
	}
}
