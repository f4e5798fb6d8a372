/*
 * Two handle classes each own one native block through a pointer field. Each frees that block with
 * NativeBlock.Free, whether Dispose(bool) gets true or false. NativeModelHandle2 reads the
 * mesh-explode manager pointer held at the start of its block. Both handles forward reset requests
 * to Module1 with their block pointer, and the public Dispose suppresses finalization once
 * Dispose(true) returns.
 */
using System;
using NativeLayouts;

namespace ManagedUI.Interop
{
    public sealed partial class NativeModelHandle2 :
        IDisposable
    {
        private unsafe NativeBlock16_27* pPtr;

        private unsafe void ReleaseModel()
        {
            // Passing the field by ref lets Free write to the field itself, not to a copy.
            NativeBlock.Free(ref pPtr);
        }

        private unsafe void FinalizeModel()
        {
            NativeBlock.Free(ref pPtr);
        }

        public unsafe global::IMeshExplodeMeshManager* @get()
        {
            // The first 64 bits of the block are read as the manager's address, so that pointer is
            // expected at offset zero. KeepAlive keeps this handle reachable until the read is
            // done.
            global::IMeshExplodeMeshManager* result = (global::IMeshExplodeMeshManager*)(*(long*)pPtr);
            GC.KeepAlive(this);
            return result;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public unsafe global::IMeshExplodeMeshManager* op_MemberSelection()
        {
            global::IMeshExplodeMeshManager* result = (global::IMeshExplodeMeshManager*)(*(long*)pPtr);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void reset()
        {
            Module1.ResetExplodeMeshManager(pPtr);
            GC.KeepAlive(this);
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseModel();
                return;
            }
            FinalizeModel();
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            // SuppressFinalize is reached only after Dispose(true) returns, so if freeing throws,
            // finalization is not suppressed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

    }


    public sealed partial class ModelObserverHandle :
        IDisposable
    {
        private unsafe NativeBlock16_104* pPtr;

        private unsafe void ReleaseObserver()
        {
            NativeBlock.Free(ref pPtr);
        }

        private unsafe void FinalizeObserver()
        {
            NativeBlock.Free(ref pPtr);
        }


        /// <summary>
        /// The target pointer is passed through unchanged, together with this handle's block.
        /// </summary>
        public unsafe void reset(NativeObserverTarget2* ptr)
        {
            Module1.ResetExplodeMeshObserver(pPtr, ptr);
            GC.KeepAlive(this);
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseObserver();
                return;
            }
            FinalizeObserver();
        }


        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

    }
}
