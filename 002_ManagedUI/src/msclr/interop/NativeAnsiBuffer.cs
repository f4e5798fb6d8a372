/*
 * Holds a native ANSI string pointer and passes it to Module1.FreeNativeMemory when disposed or
 * finalized.
 */
using System;
using System.Runtime.ExceptionServices;

namespace msclr.interop
{
    internal class NativeAnsiBuffer : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void FreeBuffer()
        {
            Module1.FreeNativeMemory((void*)_ptr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            // Both branches pass the same pointer to FreeNativeMemory, so the memory is released
            // the same way on either path.
            if (disposing)
            {
                Module1.FreeNativeMemory((void*)_ptr);
            }
            else
            {
                FreeBuffer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
