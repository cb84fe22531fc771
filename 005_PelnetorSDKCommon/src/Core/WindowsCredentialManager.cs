/*
 * Interop helpers over unmanaged memory. WintrustFileInfo is a sequential-layout struct carrying a
 * file path and an optional pointer to a GUID placed in unmanaged heap memory, and
 * UnmanagedPointer pairs a raw pointer with its AllocMethod. Both route cleanup through a
 * Dispose(bool) overload; the class also calls it from its finalizer, passing false there and true
 * from Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Pelnetor.SDK.Common.Core
{
    [StructLayout(LayoutKind.Sequential)]
    internal partial struct WintrustFileInfo : IDisposable
    {
        public UInt32 cbStruct;
        [MarshalAs(UnmanagedType.LPTStr)] public string pcwszFilePath;
        public IntPtr hFile;
        public IntPtr pgKnownSubject;

        public WintrustFileInfo(string fileName, Guid subject)
        {
            cbStruct = (uint)Marshal.SizeOf(typeof(WintrustFileInfo));
            pcwszFilePath = fileName;
            if (subject != Guid.Empty)
            {
                // Only a non-empty subject gets a Guid-sized HGlobal block; copies of this struct
                // carry the same pointer value.
                pgKnownSubject = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Guid)));
                Marshal.StructureToPtr(subject, pgKnownSubject, true);
            }
            else
            {
                pgKnownSubject = IntPtr.Zero;
            }
            hFile = IntPtr.Zero;
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }

    internal sealed partial class UnmanagedPointer : IDisposable
    {
        private IntPtr _ptr;
        private readonly AllocMethod _meth;

        internal UnmanagedPointer(IntPtr ptr, AllocMethod method)
        {
            _meth = method;
            _ptr = ptr;
        }

        ~UnmanagedPointer()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Lets an instance be passed wherever an IntPtr is expected; it reads _ptr, so a null
        /// argument throws.
        /// </summary>
        public static implicit operator IntPtr(UnmanagedPointer ptr)
        {
            return ptr._ptr;
        }
    }
}
