/*
 * Copies a managed string into unmanaged UTF-16 memory and writes its address into the caller's
 * char* slot. The memory is freed on Dispose, which leaves that pointer invalid for the caller.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class NativeUnicodeBuffer : context_node_base, IDisposable
    {
        private nint _ip;

        public unsafe NativeUnicodeBuffer(char** _to_object, string _from_object)
        {
            // StringToHGlobalUni returns IntPtr.Zero for a null string, so the caller receives a
            // null char* and FreeBuffer then skips the free.
            nint buffer = Marshal.StringToHGlobalUni(_from_object);
            _ip = buffer;
            *_to_object = (char*)_ip;
        }

        private void FreeBuffer()
        {
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            FreeBuffer();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
