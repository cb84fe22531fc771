/*
 * Converts between byte arrays and structs by marshalling through an unmanaged buffer of
 * Marshal.SizeOf bytes.
 */
#nullable disable
using System;
using System.Runtime.InteropServices;

namespace Pelnetor.SDK.Common.Extensions;

public static class RawStructExtension
{
	public static T MarshalToObject<T>(this byte[] data) where T : struct
	{
		int size = Marshal.SizeOf(typeof(T));
		// Short input yields a default instance; trailing bytes beyond the struct size are
		// ignored.
		if (size > data.Length)
		{
			return new T();
		}
		IntPtr ptr = Marshal.AllocHGlobal(size);
		Marshal.Copy(data, 0, ptr, size);
		object obj = Marshal.PtrToStructure(ptr, typeof(T));
		Marshal.FreeHGlobal(ptr);
		return (T) obj;
	}

	public static byte[] ToBytes<T>(this T instance) where T : struct
	{
		byte[] bytes;
		var ptr = IntPtr.Zero;

		try
		{
			var size = Marshal.SizeOf(typeof(T));
			bytes = new byte[size];
			ptr = Marshal.AllocHGlobal(size);
			Marshal.StructureToPtr(instance, ptr, false);
			Marshal.Copy(ptr, bytes, 0, size);
			// Releases memory the marshaller allocated for fields; the buffer itself is freed in
			// finally.
			Marshal.DestroyStructure(ptr, typeof(T));
		}
		finally
		{
			Marshal.FreeHGlobal(ptr);
		}

		return bytes;
	}
}
