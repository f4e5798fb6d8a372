/*
 * Static helpers in Module1 connect managed objects and native memory. Each works on the first
 * eight bytes of a native record, read or written as a 64-bit integer. One group keeps a managed
 * object alive through a GCHandle stored in a slot. Its lifecycle runs Allocate, then any number
 * of Read and Write calls, then Free, which zeroes the slot. A second group treats a record as a
 * holder for a raw native pointer, with get, assign, null test, equality and swap. Two iterator
 * kinds walk native arrays by comparing addresses and stepping 16 bytes at a time.
 */
using ManagedUI.Interop;
using NativeInterop;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Returns the CalculationModelBase stored by AllocateCalculationModelHandle. The slot's
    /// integer is turned back into a GCHandle and its Target is cast. A zeroed slot, as
    /// FreeCalculationModelHandle leaves it, makes the IntPtr-to-GCHandle conversion throw
    /// InvalidOperationException. A target of another type throws InvalidCastException, and a null
    /// target returns null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe CalculationModelBase ReadCalculationModelFromHandle(NodeHandleSlot* self)
    {
        // Only offset zero of the slot is read, so the handle value must sit in the slot's first
        // eight bytes for every helper in this class that reads it.
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        return (CalculationModelBase)handle.Target;
    }

    /// <summary>
    /// Points the slot's existing handle at a different model without allocating a new handle. The
    /// slot's integer is unchanged, and the slot is returned so the call can be chained like an
    /// assignment.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe NodeHandleSlot* WriteCalculationModelToHandle(NodeHandleSlot* self, CalculationModelBase value)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        // GCHandle is a struct, but setting Target on this local copy changes the handle table
        // entry it shares with the slot. Later reads through the slot therefore see the new
        // object.
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Ends the handle's lifetime, so the model can be collected once nothing else refers to it.
    /// The slot is then set to zero.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeCalculationModelHandle(NodeHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        // The handle is freed before the slot is cleared. A second Free or a Read on the same slot
        // then sees zero and throws, rather than acting on a handle number that may have been
        // reused.
        handle.Free();
        *(long*) self = 0L;
    }

    /// <summary>
    /// Allocates a Normal handle, which keeps the model reachable without pinning it, and stores
    /// the handle's integer in the slot. Whatever the slot held before is overwritten without being
    /// read. A null value still yields a valid handle whose Target is null. This must run before
    /// any Read, Write or Free on the slot.
    /// </summary>
    internal static unsafe NodeHandleSlot* AllocateCalculationModelHandle(NodeHandleSlot* self, CalculationModelBase value)
    {
        IntPtr ptr = (IntPtr) GCHandle.Alloc((object) value);
        *(long*) self = ptr.ToInt64();
        return self;
    }

    /// <summary>
    /// Same handle-slot read as for node slots, applied to an edge slot and cast to
    /// SelectionModelBase. Zero and type-mismatch cases throw in the same way.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SelectionModelBase ReadSelectionModelFromHandle(EdgeHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        return (SelectionModelBase)handle.Target;
    }

    /// <summary>
    /// The body is identical to ReadSelectionModelFromHandle. The checked variant does no extra validation
    /// here.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SelectionModelBase ReadSelectionModelFromHandleChecked(EdgeHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        return (SelectionModelBase)handle.Target;
    }

    /// <summary>
    /// Retargets an edge slot's existing handle to another selection model. No allocation happens,
    /// and the stored integer stays the same.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe EdgeHandleSlot* WriteSelectionModelToHandle(EdgeHandleSlot* self, SelectionModelBase value)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Frees the edge slot's handle and zeroes the slot, so any later Read or Free on it throws
    /// instead of touching a stale handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeSelectionModelHandle(EdgeHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        handle.Free();
        *(long*) self = 0L;
    }

    /// <summary>
    /// Allocates the handle that the edge-slot Read, Write and Free helpers expect; call this first
    /// for a fresh slot.
    /// </summary>
    internal static unsafe EdgeHandleSlot* AllocateSelectionModelHandle(EdgeHandleSlot* self, SelectionModelBase value)
    {
        IntPtr ptr = (IntPtr) GCHandle.Alloc((object) value);
        *(long*) self = ptr.ToInt64();
        return self;
    }

    /// <summary>
    /// Reads the record's first eight bytes as an IMeshRefineManager address. Nothing is
    /// dereferenced here, and a stored zero comes back as a null pointer.
    /// </summary>
    internal static unsafe IMeshRefineManager* GetRefineManagerPointer(NativeRecord49* self) => (IMeshRefineManager*) *(long*) self;

    /// <summary>
    /// Returns its argument unchanged; no copy or check is made.
    /// </summary>
    internal static unsafe NativeRecord48* PassSelectionTypePointer(NativeRecord48* _Arg) => _Arg;

    internal static unsafe NativeRecord46* PassCalculationTypePointer(NativeRecord46* _Arg) => _Arg;

    internal static unsafe NativeRecord47* PassEntityMethodPointer(NativeRecord47* _Arg) => _Arg;

    /// <summary>
    /// Returns the node address held in the cursor record. The caller must check IsNodeCursorNull
    /// first if the cursor may be empty.
    /// </summary>
    internal static unsafe NodeTarget* GetNodeCursorTarget(NativeRecord82* self) => (NodeTarget*) *(long*) self;

    internal static unsafe EdgeTarget* GetEdgeCursorTarget(NativeRecord80* self) => (EdgeTarget*) *(long*) self;

    internal static unsafe FaceTarget* GetFaceCursorTarget(NativeRecord81* self) => (FaceTarget*) *(long*) self;

    internal static unsafe NativeRecord49* PassRefineManagerPointer(NativeRecord49* _Arg) => _Arg;

    /// <summary>
    /// Reads the selection-type interface address held in a NativeRecord48. HasSelectionType tells
    /// whether it is null.
    /// </summary>
    internal static unsafe IMeshRefineManager.IEditableSelectionType* GetSelectionTypePointer(NativeRecord48* self) => (IMeshRefineManager.IEditableSelectionType*) *(long*) self;

    internal static unsafe IMeshRefineManager.IEditableCalculationType* GetCalculationTypePointer(NativeRecord46* self) => (IMeshRefineManager.IEditableCalculationType*) *(long*) self;

    internal static unsafe IMeshRefineManager.IEditableEntityMethod* GetEntityMethodPointer(NativeRecord47* self) => (IMeshRefineManager.IEditableEntityMethod*) *(long*) self;

    internal static unsafe NativeRecord81* PassFaceCursorPointer(NativeRecord81* _Arg) => _Arg;

    internal static unsafe NativeRecord80* PassEdgeCursorPointer(NativeRecord80* _Arg) => _Arg;

    internal static unsafe NativeRecord82* PassNodeCursorPointer(NativeRecord82* _Arg) => _Arg;

    /// <summary>
    /// True when the cursor holds a null address. The second argument is never read, so any value,
    /// including null, may be passed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNodeCursorNull(NativeRecord82* _Left, void* _ArgList1) => *(long*) _Left == 0L;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEdgeCursorNull(NativeRecord80* _Left, void* _ArgList1) => *(long*) _Left == 0L;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFaceCursorNull(NativeRecord81* _Left, void* _ArgList1) => *(long*) _Left == 0L;

    /// <summary>
    /// Exchanges the two pointer values through a temporary. Only the pointers move, not the
    /// objects they address. Passing the same location twice leaves it unchanged.
    /// </summary>
    internal static unsafe void SwapNodeRefs(NodeRef** _Left, NodeRef** _Right)
    {
        NodeRef* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapEdgeRefs(EdgeRef** _Left, EdgeRef** _Right)
    {
        EdgeRef* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapFaceRefs(FaceRef** _Left, FaceRef** _Right)
    {
        FaceRef* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapVertexRefs(VertexRef** _Left, VertexRef** _Right)
    {
        VertexRef* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapCellRefs(CellRef** _Left, CellRef** _Right)
    {
        CellRef* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapShapeRefs(ShapeRef** _Left, ShapeRef** _Right)
    {
        ShapeRef* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    /// <summary>
    /// The NativeSelectionCollection pointers are exchanged the same way as the other Swap helpers;
    /// the collections themselves are untouched.
    /// </summary>
    internal static unsafe void SwapPatchRefs(NativeSelectionCollection** _Left, NativeSelectionCollection** _Right)
    {
        NativeSelectionCollection* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapSelectionTypePointers(IMeshRefineManager.IEditableSelectionType** _Left, IMeshRefineManager.IEditableSelectionType** _Right)
    {
        IMeshRefineManager.IEditableSelectionType* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapCalculationTypePointers(IMeshRefineManager.IEditableCalculationType** _Left, IMeshRefineManager.IEditableCalculationType** _Right)
    {
        IMeshRefineManager.IEditableCalculationType* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapEntityMethodPointers(IMeshRefineManager.IEditableEntityMethod** _Left, IMeshRefineManager.IEditableEntityMethod** _Right)
    {
        IMeshRefineManager.IEditableEntityMethod* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapRefineManagerPointers(IMeshRefineManager** _Left, IMeshRefineManager** _Right)
    {
        IMeshRefineManager* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    /// <summary>
    /// Writes the pointer into the box's first eight bytes and returns the box, mirroring an
    /// assignment so calls can be chained. A null pointer stores zero.
    /// </summary>
    internal static unsafe SelectionTypeBox* AssignSelectionTypePointer(SelectionTypeBox* self, IMeshRefineManager.IEditableSelectionType* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    internal static unsafe CalculationTypeBox* AssignCalculationTypePointer(CalculationTypeBox* self, IMeshRefineManager.IEditableCalculationType* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    internal static unsafe EntityMethodBox* AssignEntityMethodPointer(EntityMethodBox* self, IMeshRefineManager.IEditableEntityMethod* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    /// <summary>
    /// Overwrites any manager pointer already in the box without reading it.
    /// </summary>
    internal static unsafe RefineManagerBox* AssignRefineManagerPointer(RefineManagerBox* self, IMeshRefineManager* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    /// <summary>
    /// Reads the slot's first eight bytes as a target address without dereferencing it.
    /// </summary>
    internal static unsafe FaceTarget* GetNodeRangeTarget(Slot029* self) => (FaceTarget*) *(long*) self;

    internal static unsafe EdgeTarget* GetEdgeRangeTarget(Slot028* self) => (EdgeTarget*) *(long*) self;

    internal static unsafe NodeTarget* GetFaceRangeTarget(Slot030* self) => (NodeTarget*) *(long*) self;

    /// <summary>
    /// True for any nonzero stored address; the opposite of the IsNull helpers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasSelectionType(NativeRecord48* self) => *(long*) self != 0L;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasCalculationType(NativeRecord46* self) => *(long*) self != 0L;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasEntityMethod(NativeRecord47* self) => *(long*) self != 0L;

    internal static unsafe void ReleaseNodeRangeHandle(NativeBlock24Item26* self)
    {
    }

    internal static unsafe void ReleaseEdgeRangeHandle(NativeBlock24Item24* self)
    {
    }

    internal static unsafe void ReleaseFaceRangeHandle(NativeBlock24Item25* self)
    {
    }

    internal static unsafe void ReleaseCellRangeHandle(NativeBlock24Item27* self)
    {
    }

    /// <summary>
    /// Compares the stored addresses of two different record types. The result is true only when
    /// both hold the same pointer, including when both are null. The pointed-to objects are not
    /// compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsSelectionType(NativeRecord62* _Left, NativeRecord48* _Right) => *(long*) _Left == *(long*) _Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsEntityMethod(NativeRecord62* _Left, NativeRecord47* _Right) => *(long*) _Left == *(long*) _Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsCalculationType(NativeRecord62* _Left, NativeRecord46* _Right) => *(long*) _Left == *(long*) _Right;

    /// <summary>
    /// Returns its argument unchanged. Like the other Pass helpers, it performs no copy, check or
    /// null test.
    /// </summary>
    internal static unsafe NodeRef** PassNodeRefPointer(NodeRef** _Arg) => _Arg;

    internal static unsafe EdgeRef** PassEdgeRefPointer(EdgeRef** _Arg) => _Arg;

    internal static unsafe FaceRef** PassFaceRefPointer(FaceRef** _Arg) => _Arg;

    internal static unsafe VertexRef** PassVertexRefPointer(VertexRef** _Arg) => _Arg;

    internal static unsafe CellRef** PassCellRefPointer(CellRef** _Arg) => _Arg;

    internal static unsafe ShapeRef** PassShapeRefPointer(ShapeRef** _Arg) => _Arg;

    internal static unsafe NativeSelectionCollection** PassPatchRefPointer(NativeSelectionCollection** _Arg) => _Arg;

    internal static unsafe IMeshRefineManager.IEditableSelectionType** PassSelectionTypePointerRef(IMeshRefineManager.IEditableSelectionType** _Arg) => _Arg;

    internal static unsafe IMeshRefineManager.IEditableCalculationType** PassCalculationTypePointerRef(IMeshRefineManager.IEditableCalculationType** _Arg) => _Arg;

    internal static unsafe IMeshRefineManager.IEditableEntityMethod** PassEntityMethodPointerRef(IMeshRefineManager.IEditableEntityMethod** _Arg) => _Arg;

    internal static unsafe IMeshRefineManager** PassRefineManagerPointerRef(IMeshRefineManager** _Arg) => _Arg;

    /// <summary>
    /// Stores an EdgeRef address in a PoplarLug's first eight bytes and returns the PoplarLug for
    /// chaining.
    /// </summary>
    internal static unsafe PoplarLug* AssignEdgeRef(PoplarLug* self, EdgeRef* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    internal static unsafe OakTenon* AssignVertexRef(OakTenon* self, VertexRef* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    internal static unsafe QuinceTang* AssignShapeRef(QuinceTang* self, ShapeRef* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    internal static unsafe RowanShank* AssignNodeRef(RowanShank* self, NodeRef* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    internal static unsafe CinderFlask* AssignFaceRef(CinderFlask* self, FaceRef* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    internal static unsafe BrookBuckle* AssignCellRef(BrookBuckle* self, CellRef* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    /// <summary>
    /// Stores a NativeSelectionCollection address in a DewRidge and returns the DewRidge. No
    /// ownership of the collection is taken.
    /// </summary>
    internal static unsafe DewRidge* AssignPatchRef(DewRidge* self, NativeSelectionCollection* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    internal static unsafe void ReleaseNodeBuffer(NodeBuffer* self)
    {
    }

    internal static unsafe void ReleaseEdgeBuffer(EdgeBuffer* self)
    {
    }

    internal static unsafe void ReleaseVertexBuffer(VertexBuffer* self)
    {
    }

    internal static unsafe void ReleaseShapeBuffer(ShapeBuffer* self)
    {
    }

    internal static unsafe void ReleasePatchBuffer(NativeBlock24Item85* self)
    {
    }

    internal static unsafe void ReleaseFaceBuffer(NativeBlock24Item84* self)
    {
    }

    internal static unsafe void ReleaseCellBuffer(NativeBlock24Item86* self)
    {
    }

    /// <summary>
    /// Allocates nothing: it returns the caller's storage unchanged and ignores the size and tag.
    /// The object is built in place at _Where, and the caller owns that memory.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong _Size, void* _Where, DecimationPlacementNew.__clr_placement_new_t __formal) => _Where;

    /// <summary>
    /// Reinterprets the proxy address as a NativeRecord32 with no offset.
    /// GetDecimationManagerFromSlot on the result therefore reads the proxy's first eight bytes as
    /// the manager pointer.
    /// </summary>
    internal static unsafe NativeRecord32* CastToDecimationManagerSlot(IMeshDecimationManagerProxy* self) => (NativeRecord32*) self;

    /// <summary>
    /// Reads the holder's first eight bytes as an IMeshDecimationManager address; zero yields null.
    /// </summary>
    internal static unsafe IMeshDecimationManager* GetDecimationManagerPointer(DecimationManagerHolder* self) => (IMeshDecimationManager*) *(long*) self;

    /// <summary>
    /// Compares two iterator positions by address. A loop typically advances a begin iterator until
    /// this returns true against an end iterator.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsVertexIterator(VertexIterator* self, VertexIterator* _Right) => *(long*) self == *(long*) _Right;

    /// <summary>
    /// Moves the position forward by one 16-byte element. For example, 0x2000 becomes 0x2010, and
    /// three calls from begin b reach b + 48. The end position must lie a whole number of steps
    /// from begin, or the equality test never matches.
    /// </summary>
    internal static unsafe VertexIterator* AdvanceVertexIterator(VertexIterator* self)
    {
        *(long*) self = *(long*) self + 16L;
        return self;
    }

    /// <summary>
    /// The current position itself is the element address, so no offset is added.
    /// </summary>
    internal static unsafe NativeRecord70* GetVertexIteratorTarget(VertexIterator* self) => (NativeRecord70*) *(long*) self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsCellIterator(CellIterator* self, CellIterator* _Right) => *(long*) self == *(long*) _Right;

    /// <summary>
    /// Same 16-byte stride as the vertex iterator: five steps from c land at c + 80.
    /// </summary>
    internal static unsafe CellIterator* AdvanceCellIterator(CellIterator* self)
    {
        *(long*) self = *(long*) self + 16L;
        return self;
    }

    /// <summary>
    /// Returns the cell iterator's current address as a NativeRecord71 pointer.
    /// </summary>
    internal static unsafe NativeRecord71* GetCellIteratorTarget(CellIterator* self) => (NativeRecord71*) *(long*) self;

    /// <summary>
    /// Reads a ResultMethodEditableValue through a shape slot's handle. It throws if the slot was
    /// never allocated by AllocateShapeDataHandle or has already been freed.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ResultMethodEditableValue ReadShapeDataFromHandle(ShapeHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        return (ResultMethodEditableValue)handle.Target;
    }

    /// <summary>
    /// Releases the shape slot's handle and zeroes the slot, so the value can be collected once
    /// unreferenced.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeShapeDataHandle(ShapeHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        handle.Free();
        *(long*) self = 0L;
    }

    /// <summary>
    /// Slot078 is the same view that CopyVertexRange casts NativeRecord130 to, so this reads that
    /// record's leading pointer.
    /// </summary>
    internal static unsafe ContourRef* GetContourRefPointer(Slot078* self) => (ContourRef*) *(long*) self;

    /// <summary>
    /// Reads a SelectionTypeEditableValue through a surface slot's handle. It throws on a zero slot
    /// or a target of another type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SelectionTypeEditableValue ReadSurfaceDataFromHandle(SurfaceHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        return (SelectionTypeEditableValue)handle.Target;
    }

    /// <summary>
    /// Frees the surface slot's handle, then clears the slot so a later read fails instead of
    /// resolving a reused handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeSurfaceDataHandle(SurfaceHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        handle.Free();
        *(long*) self = 0L;
    }

    /// <summary>
    /// Slot079 is also the view CopyPatchRange applies to NativeRecord131; this reads its first
    /// eight bytes as a MaterialRef address.
    /// </summary>
    internal static unsafe MaterialRef* GetMaterialRefPointer(Slot079* self) => (MaterialRef*) *(long*) self;

    /// <summary>
    /// Returns the decimation selection-type address held by the cursor, without dereferencing it.
    /// </summary>
    internal static unsafe IMeshDecimationManager.IEditableSelectionType* GetDecimationSelectionPointer(DecimationSelectionCursor* self) => (IMeshDecimationManager.IEditableSelectionType*) *(long*) self;

    internal static unsafe IMeshDecimationManager.IEditableResultMethod* GetDecimationResultMethodPointer(DecimationResultMethodSlot* self) => (IMeshDecimationManager.IEditableResultMethod*) *(long*) self;

    /// <summary>
    /// Reads a ViewModelBase through a patch slot's handle. Zero and mismatched-type cases throw as
    /// in the other Read helpers.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ViewModelBase ReadPatchDataFromHandle(PatchHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        return (ViewModelBase)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ViewModelBase ReadPatchDataFromHandleChecked(PatchHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        return (ViewModelBase)handle.Target;
    }

    /// <summary>
    /// Retargets the patch slot's existing handle; the slot keeps the same handle integer.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe PatchHandleSlot* WritePatchDataToHandle(PatchHandleSlot* self, ViewModelBase value)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Frees the patch slot's handle and zeroes the slot. Calling it twice throws on the second
    /// call.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreePatchDataHandle(PatchHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        handle.Free();
        *(long*) self = 0L;
    }

    /// <summary>
    /// Creates the handle for a patch slot; this must run before the patch Read, Write or Free
    /// helpers are used.
    /// </summary>
    internal static unsafe PatchHandleSlot* AllocatePatchDataHandle(PatchHandleSlot* self, ViewModelBase value)
    {
        IntPtr ptr = (IntPtr) GCHandle.Alloc((object) value);
        *(long*) self = ptr.ToInt64();
        return self;
    }

    internal static unsafe void ReleaseVertexIteratorPair(VertexIterator* self, VertexIterator* _Right)
    {
    }

    internal static unsafe void ReleaseCellIteratorPair(CellIterator* self, CellIterator* _Right)
    {
    }

    /// <summary>
    /// Reinterprets both records as Slot112 with no offset and hands them to CopyNodeRangePointer.
    /// Each record therefore has to begin with the layout that helper expects.
    /// </summary>
    internal static unsafe void CopyNodeRange(Blob16N32* self, Blob16N32* _Other) => CopyNodeRangePointer((Slot112*) self, (Slot112*) _Other);

    internal static unsafe void CopyEdgeRange(Blob16N30* self, Blob16N30* _Other) => CopyEdgeRangePointer((Slot110*) self, (Slot110*) _Other);

    /// <summary>
    /// Allocates a Normal handle for a ResultMethodEditableValue and stores its integer,
    /// overwriting any previous slot value.
    /// </summary>
    internal static unsafe ShapeHandleSlot* AllocateShapeDataHandle(ShapeHandleSlot* self, ResultMethodEditableValue value)
    {
        IntPtr ptr = (IntPtr) GCHandle.Alloc((object) value);
        *(long*) self = ptr.ToInt64();
        return self;
    }

    /// <summary>
    /// Both NativeRecord130 addresses are passed on as Slot078 views, the same view
    /// GetContourRefPointer reads.
    /// </summary>
    internal static unsafe void CopyVertexRange(NativeRecord130* self, NativeRecord130* _Other) => CopyVertexRangePointer((Slot078*) self, (Slot078*) _Other);

    internal static unsafe void CopyShapeRange(Blob16N31* self, Blob16N31* _Other) => CopyShapeRangePointer((Slot111*) self, (Slot111*) _Other);

    /// <summary>
    /// Allocates the handle that ReadSurfaceDataFromHandle and FreeSurfaceDataHandle expect in a
    /// surface slot.
    /// </summary>
    internal static unsafe SurfaceHandleSlot* AllocateSurfaceDataHandle(SurfaceHandleSlot* self, SelectionTypeEditableValue value)
    {
        IntPtr ptr = (IntPtr) GCHandle.Alloc((object) value);
        *(long*) self = ptr.ToInt64();
        return self;
    }

    internal static unsafe void CopyPatchRange(NativeRecord131* self, NativeRecord131* _Other) => CopyPatchRangePointer((Slot079*) self, (Slot079*) _Other);

    /// <summary>
    /// Delegates with both records viewed as DecimationSelectionCursor, which
    /// GetDecimationSelectionPointer reads at offset zero.
    /// </summary>
    internal static unsafe void CopyDecimationSelectionRange(NativeRecord31* self, NativeRecord31* _Other) => CopyDecimationSelectionPointer((DecimationSelectionCursor*) self, (DecimationSelectionCursor*) _Other);

    internal static unsafe void CopyDecimationResultRange(NativeRecord30* self, NativeRecord30* _Other) => CopyDecimationResultPointer((DecimationResultMethodSlot*) self, (DecimationResultMethodSlot*) _Other);

    /// <summary>
    /// Both NativeRecord32 records are viewed as DecimationManagerHolder, whose first eight bytes
    /// GetDecimationManagerPointer treats as the manager address.
    /// </summary>
    internal static unsafe void CopyDecimationManagerRange(NativeRecord32* self, NativeRecord32* _Other) => CopyDecimationManagerPointer((DecimationManagerHolder*) self, (DecimationManagerHolder*) _Other);

    /// <summary>
    /// Reads a ResultMethodViewModelBase through a region slot's handle. It throws if the slot is
    /// zero or the target is another type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ResultMethodViewModelBase ReadRegionDataFromHandle(RegionHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        return (ResultMethodViewModelBase)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe ResultMethodViewModelBase ReadRegionDataFromHandleChecked(RegionHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        return (ResultMethodViewModelBase)handle.Target;
    }

    /// <summary>
    /// Points the region slot's handle at another view model without allocating a new handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe RegionHandleSlot* WriteRegionDataToHandle(RegionHandleSlot* self, ResultMethodViewModelBase value)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Frees the region slot's handle and zeroes the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeRegionDataHandle(RegionHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        handle.Free();
        *(long*) self = 0L;
    }

    /// <summary>
    /// Allocates the region slot's handle. Any earlier integer in the slot is overwritten without
    /// being read.
    /// </summary>
    internal static unsafe RegionHandleSlot* AllocateRegionDataHandle(RegionHandleSlot* self, ResultMethodViewModelBase value)
    {
        IntPtr ptr = (IntPtr) GCHandle.Alloc((object) value);
        *(long*) self = ptr.ToInt64();
        return self;
    }

    /// <summary>
    /// Reads a SelectionTypeViewModelBase through a face slot's handle, under the same zero-slot
    /// and cast rules as the other Read helpers.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SelectionTypeViewModelBase ReadFaceDataFromHandle(FaceHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        return (SelectionTypeViewModelBase)handle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe SelectionTypeViewModelBase ReadFaceDataFromHandleChecked(FaceHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        return (SelectionTypeViewModelBase)handle.Target;
    }

    /// <summary>
    /// Retargets the face slot's handle; the change is visible to every later read of the same
    /// slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe FaceHandleSlot* WriteFaceDataToHandle(FaceHandleSlot* self, SelectionTypeViewModelBase value)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Frees the face slot's handle, then zeroes the slot so reuse fails loudly instead of reaching
    /// a recycled handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeFaceDataHandle(FaceHandleSlot* self)
    {
        IntPtr ptr = new IntPtr(*(long*) self);
        GCHandle handle = (GCHandle) ptr;
        handle.Free();
        *(long*) self = 0L;
    }

    /// <summary>
    /// Creates the face slot's handle, to be released later with FreeFaceDataHandle.
    /// </summary>
    internal static unsafe FaceHandleSlot* AllocateFaceDataHandle(FaceHandleSlot* self, SelectionTypeViewModelBase value)
    {
        IntPtr ptr = (IntPtr) GCHandle.Alloc((object) value);
        *(long*) self = ptr.ToInt64();
        return self;
    }

    /// <summary>
    /// Reads the manager address from a NativeRecord32, such as one obtained from
    /// CastToDecimationManagerSlot.
    /// </summary>
    internal static unsafe IMeshDecimationManager* GetDecimationManagerFromSlot(NativeRecord32* self) => (IMeshDecimationManager*) *(long*) self;

    internal static unsafe NativeRecord31* PassDecimationSelectionPointer(NativeRecord31* _Arg) => _Arg;

    internal static unsafe NativeRecord30* PassDecimationResultPointer(NativeRecord30* _Arg) => _Arg;

    /// <summary>
    /// Returns the range record's current address as an OpaqueRecord45 pointer, without
    /// dereferencing it.
    /// </summary>
    internal static unsafe OpaqueRecord45* GetDecimationResultRangeTarget(NativeRecord71* self) => (OpaqueRecord45*) *(long*) self;

    internal static unsafe OpaqueRecord44* GetDecimationResultCursorTarget(NativeRecord70* self) => (OpaqueRecord44*) *(long*) self;

    internal static unsafe NativeRecord32* PassDecimationManagerPointer(NativeRecord32* _Arg) => _Arg;

    internal static unsafe IMeshDecimationManager.IEditableSelectionType* GetDecimationSelectionTypePointer(NativeRecord31* self) => (IMeshDecimationManager.IEditableSelectionType*) *(long*) self;

    internal static unsafe IMeshDecimationManager.IEditableResultMethod* GetDecimationResultTypePointer(NativeRecord30* self) => (IMeshDecimationManager.IEditableResultMethod*) *(long*) self;

    internal static unsafe NativeRecord70* PassDecimationResultCursorPointer(NativeRecord70* _Arg) => _Arg;

    internal static unsafe NativeRecord71* PassDecimationResultRangePointer(NativeRecord71* _Arg) => _Arg;

    /// <summary>
    /// True when the range record holds a null address. The second parameter is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDecimationResultRangeNull(NativeRecord71* _Left, void* _ArgList1) => *(long*) _Left == 0L;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDecimationResultCursorNull(NativeRecord70* _Left, void* _ArgList1) => *(long*) _Left == 0L;

    /// <summary>
    /// Exchanges two CurveRef pointers through a temporary; the curves are not touched.
    /// </summary>
    internal static unsafe void SwapCurveRefs(CurveRef** _Left, CurveRef** _Right)
    {
        CurveRef* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapLoopRefs(LoopRef** _Left, LoopRef** _Right)
    {
        LoopRef* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapContourRefs(ContourRef** _Left, ContourRef** _Right)
    {
        ContourRef* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapRegionRefs(RegionRef** _Left, RegionRef** _Right)
    {
        RegionRef* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapMaterialRefs(MaterialRef** _Left, MaterialRef** _Right)
    {
        MaterialRef* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapDecimationSelectionPointers(IMeshDecimationManager.IEditableSelectionType** _Left, IMeshDecimationManager.IEditableSelectionType** _Right)
    {
        IMeshDecimationManager.IEditableSelectionType* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal static unsafe void SwapDecimationResultPointers(IMeshDecimationManager.IEditableResultMethod** _Left, IMeshDecimationManager.IEditableResultMethod** _Right)
    {
        IMeshDecimationManager.IEditableResultMethod* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    /// <summary>
    /// Swaps only the two manager pointer values; neither manager is touched.
    /// </summary>
    internal static unsafe void SwapDecimationManagerPointers(IMeshDecimationManager** _Left, IMeshDecimationManager** _Right)
    {
        IMeshDecimationManager* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    /// <summary>
    /// Stores the manager address in the slot's first eight bytes and returns the slot, mirroring
    /// an assignment.
    /// </summary>
    internal static unsafe DecimationManagerPointerSlot* AssignDecimationManagerPointer(DecimationManagerPointerSlot* self, IMeshDecimationManager* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    internal static unsafe DecimationSelectionPointerSlot* AssignDecimationSelectionPointer(DecimationSelectionPointerSlot* self, IMeshDecimationManager.IEditableSelectionType* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    internal static unsafe DecimationResultPointerSlot* AssignDecimationResultPointer(DecimationResultPointerSlot* self, IMeshDecimationManager.IEditableResultMethod* _Ptr_)
    {
        *(long*) self = (long) _Ptr_;
        return self;
    }

    /// <summary>
    /// Reads Slot018's first eight bytes as an OpaqueRecord44 address.
    /// </summary>
    internal static unsafe OpaqueRecord44* GetDecimationResultHolderTarget(Slot018* self) => (OpaqueRecord44*) *(long*) self;

    internal static unsafe OpaqueRecord45* GetDecimationResultRangeHolderTarget(Slot019* self) => (OpaqueRecord45*) *(long*) self;

    /// <summary>
    /// True when a decimation selection pointer is stored; zero means none.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasDecimationSelection(NativeRecord31* self) => *(long*) self != 0L;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasDecimationResult(NativeRecord30* self) => *(long*) self != 0L;

    internal static unsafe void ReleaseNodeCopyBuffer(NativeBlock24Item10* self)
    {
    }

    internal static unsafe void ReleaseEdgeCopyBuffer(NativeBlock24Item09* self)
    {
    }

    internal static unsafe void ReleaseFaceCopyBuffer(NativeBlock24Item08* self)
    {
    }

    /// <summary>
    /// Address equality between a NativeRecord62 and a decimation selection record. Two null values
    /// compare equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsDecimationSelection(NativeRecord62* _Left, NativeRecord31* _Right) => *(long*) _Left == *(long*) _Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsDecimationResult(NativeRecord62* _Left, NativeRecord30* _Right) => *(long*) _Left == *(long*) _Right;

    /// <summary>
    /// Returns the CurveRef pointer-to-pointer unchanged, without copying it.
    /// </summary>
    internal static unsafe CurveRef** PassCurveRefPointer(CurveRef** _Arg) => _Arg;

    internal static unsafe LoopRef** PassLoopRefPointer(LoopRef** _Arg) => _Arg;

    internal static unsafe ContourRef** PassContourRefPointer(ContourRef** _Arg) => _Arg;

    internal static unsafe RegionRef** PassRegionRefPointer(RegionRef** _Arg) => _Arg;

    internal static unsafe MaterialRef** PassMaterialRefPointer(MaterialRef** _Arg) => _Arg;

    /// <summary>
    /// Returns the decimation selection pointer-to-pointer unchanged, as the other Pass helpers do.
    /// </summary>
    internal static unsafe IMeshDecimationManager.IEditableSelectionType** PassDecimationSelectionPointerRef(IMeshDecimationManager.IEditableSelectionType** _Arg) => _Arg;
}
