/*
 * Keeps a calculation-type pointer in a natively allocated block: the constructor stores the given
 * pointer, the two getters read it back, and reset hands the block to the native module. Dispose
 * frees the block on either branch.
 */
using System;
using NativeInterop;

public sealed unsafe partial class NativeCalculationTypeHandle : IDisposable
{
    private NativeRecord35* pPtr;

    public NativeCalculationTypeHandle(IMeshFillHolesManager.IEditableCalculationType* calculationType)
    {
        pPtr = NativeBlock.New<NativeRecord35>(calculationType);
    }

    private void Destroy()
    {
        NativeBlock.Free(ref pPtr);
    }

    private void ReleaseNative()
    {
        NativeBlock.Free(ref pPtr);
    }

    public IMeshFillHolesManager.IEditableCalculationType* GetCalculationTypePointer()
    {
        // GetCalculationTypePointer and GetTarget return the same value, the first pointer-sized
        // field of the block.
        return *(IMeshFillHolesManager.IEditableCalculationType**)pPtr;
    }

    public IMeshFillHolesManager.IEditableCalculationType* GetTarget()
    {
        return *(IMeshFillHolesManager.IEditableCalculationType**)pPtr;
    }

    public void reset()
    {
        Module1.ResetCalculationType(pPtr);
    }

    protected void Dispose(bool isExplicitCall)
    {
        if (isExplicitCall)
        {
            Destroy();
        }
        else
        {
            ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
