#pragma warning disable CS0108
#pragma warning disable CS0114

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeMethodHandle : System.IDisposable
{
    /// <summary>
    /// Points at a NativeRecord113 whose first field is the chaining method pointer, and the
    /// accessors read that field directly.
    /// </summary>
    private unsafe NativeRecord113* pPtr;

    public unsafe NativeMethodHandle(IXformDistributeManager.IEditableChainingMethod* chainingMethod)
    {
        // The record is allocated here and freed only in Dispose(bool). Every other member
        // dereferences pPtr and assumes it is live.
        pPtr = NativeBlock.New<NativeRecord113>(chainingMethod);
    }

    private unsafe void MakeSafeToCallPublicFinalizer()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void MakeSafeToCallProtectedFinalizer()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// Returns the same pointer as op_MemberSelection, since both read the record's first field.
    /// </summary>
    public unsafe IXformDistributeManager.IEditableChainingMethod* GetPointer()
    {
        return *(IXformDistributeManager.IEditableChainingMethod**)pPtr;
    }

    [SpecialName]
    public unsafe IXformDistributeManager.IEditableChainingMethod* op_MemberSelection()
    {
        return *(IXformDistributeManager.IEditableChainingMethod**)pPtr;
    }

    public unsafe void reset()
    {
        // Goes through the pointer, so NativeRecord113.reset takes the address of the record
        // itself, not of a copy.
        pPtr->reset();
    }

    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1615:ElementReturnValueMustBeDocumented", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1611:ElementParametersMustBeDocumented", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1605:PartialElementDocumentationMustHaveSummary", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1642:ConstructorSummaryDocumentationMustBeginWithStandardText", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1001:CommasMustBeSpacedCorrectly", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1312:VariableNamesMustBeCamelCase", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1618:GenericTypeParametersMustBeDocumented", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1614:PartialElementDocumentationMustHaveValue", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification="Implement Dispose pattern.")]
    [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Implement Dispose pattern.")]
    [SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification="Follow Microsoft coding conventions.")]
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches free the block in the same way; the disposing flag only decides which
        // helper is named.
        if (disposing)
        {
            MakeSafeToCallPublicFinalizer();
        }
        else
        {
            MakeSafeToCallProtectedFinalizer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // SuppressFinalize runs after the block is freed, and KeepAlive keeps this instance
        // reachable until both calls finish.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class NativeObserverHandle4 : System.IDisposable
{
    /// <summary>
    /// Points at a Blob16N79. This class exposes no accessor, only reset and Dispose.
    /// </summary>
    private unsafe Blob16N79* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeObserverHandle4()
    {
        pPtr = NativeBlock.New<Blob16N79>(null);
    }

    private unsafe void MakeSafeToCallPublicFinalizer()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void MakeSafeToCallProtectedFinalizer()
    {
        NativeBlock.Free(ref pPtr);
    }

    public unsafe void reset()
    {
        // Calls reset through the pointer, so it acts on the block itself rather than on a copy.
        pPtr->reset();
    }

    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1615:ElementReturnValueMustBeDocumented", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1611:ElementParametersMustBeDocumented", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1605:PartialElementDocumentationMustHaveSummary", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1642:ConstructorSummaryDocumentationMustBeginWithStandardText", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1001:CommasMustBeSpacedCorrectly", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1312:VariableNamesMustBeCamelCase", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1618:GenericTypeParametersMustBeDocumented", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1614:PartialElementDocumentationMustHaveValue", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification="Implement Dispose pattern.")]
    [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Implement Dispose pattern.")]
    [SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification="Follow Microsoft coding conventions.")]
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // As in NativeMethodHandle, each branch frees the same block.
        if (disposing)
        {
            MakeSafeToCallPublicFinalizer();
        }
        else
        {
            MakeSafeToCallProtectedFinalizer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // SuppressFinalize comes only after the block is freed, and KeepAlive holds this instance
        // until then.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class NativeValuesObserverHandle : System.IDisposable
{
    /// <summary>
    /// Points at a Blob16N21, whose first field is the NativeValuesTarget pointer that
    /// op_MemberSelection returns.
    /// </summary>
    private unsafe Blob16N21* pPtr;

    /// <summary>The CAD core stand-in sends no change notices, so the block holds no observer yet.</summary>
    public unsafe NativeValuesObserverHandle()
    {
        pPtr = NativeBlock.New<Blob16N21>(null);
    }

    private unsafe void MakeSafeToCallPublicFinalizer()
    {
        NativeBlock.Free(ref pPtr);
    }

    private unsafe void MakeSafeToCallProtectedFinalizer()
    {
        NativeBlock.Free(ref pPtr);
    }

    /// <summary>
    /// The constructor passes null to NativeBlock.New, so check the result for null before
    /// dereferencing it.
    /// </summary>
    [SpecialName]
    public unsafe ManagedUI.Interop.NativeValuesTarget* op_MemberSelection()
    {
        return *(ManagedUI.Interop.NativeValuesTarget**)pPtr;
    }

    public unsafe void reset()
    {
        // Goes through the pointer, so Blob16N21.reset takes the block's own address with
        // Unsafe.AsPointer.
        pPtr->reset();
    }

    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1615:ElementReturnValueMustBeDocumented", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1604:ElementDocumentationMustHaveSummary", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1611:ElementParametersMustBeDocumented", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1605:PartialElementDocumentationMustHaveSummary", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1642:ConstructorSummaryDocumentationMustBeginWithStandardText", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1001:CommasMustBeSpacedCorrectly", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1312:VariableNamesMustBeCamelCase", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1618:GenericTypeParametersMustBeDocumented", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1614:PartialElementDocumentationMustHaveValue", Justification="Implement Dispose pattern.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification="Implement Dispose pattern.")]
    [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification="Implement Dispose pattern.")]
    [SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification="Follow Microsoft coding conventions.")]
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Either branch frees the block, and no member may use pPtr afterwards.
        if (disposing)
        {
            MakeSafeToCallPublicFinalizer();
        }
        else
        {
            MakeSafeToCallProtectedFinalizer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // KeepAlive keeps this instance reachable until Dispose and SuppressFinalize have both
        // completed.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
#pragma warning restore CS0108
#pragma warning restore CS0114
