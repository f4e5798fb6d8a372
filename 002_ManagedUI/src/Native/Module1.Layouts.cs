namespace NativeLayouts
{
	/// <summary>The allocator that the native containers of module1 pass along; only its address travels.</summary>
	public struct AllocatorBlock { }

	/// <summary>A native container iterator; only its address travels.</summary>
	public struct IteratorBlock { }

	/// <summary>A native container node; only its address travels.</summary>
	public struct NodeBlock { }

	/// <summary>The smart pointer to the surface normal orient manager.</summary>
	public unsafe struct NativeBlock16_63 { public global::ISurfaceNormalOrientManager* Target; public void* Count; }

	/// <summary>The holder whose first 8 bytes are the raw pointer to the surface normal orient manager.</summary>
	public unsafe struct OrientManagerHolder { public global::ISurfaceNormalOrientManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the surface normal orient manager.</summary>
	public unsafe struct OrientManagerPair { public global::ISurfaceNormalOrientManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the orient dialog's model observer.</summary>
	public unsafe struct OrientObserverPair { public ManagedUI.Interop.SurfaceNormalOrientObserverImpl* Target; }

	/// <summary>A native block of the orient dialog's model observer's container; only its address travels.</summary>
	public struct OrientObserverBlock { }

	/// <summary>The holder whose first 8 bytes are the raw pointer to the surface normal set manager.</summary>
	public unsafe struct SetManagerHolder { public global::ISurfaceNormalSetManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the surface normal set manager.</summary>
	public unsafe struct SetManagerPair { public global::ISurfaceNormalSetManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the set dialog's model observer.</summary>
	public unsafe struct SetObserverPair { public ManagedUI.Interop.SurfaceNormalSetObserverImpl* Target; }

	/// <summary>A native block of the set dialog's model observer's container; only its address travels.</summary>
	public struct SetObserverBlock { }

	/// <summary>The holder whose first 8 bytes are the raw pointer to the surface-to-surface deviation analysis manager.</summary>
	public unsafe struct DeviationManagerHolder { public global::ISurfaceToSurfaceDeviationAnalysisManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the surface-to-surface deviation analysis manager.</summary>
	public unsafe struct DeviationManagerPair { public global::ISurfaceToSurfaceDeviationAnalysisManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the deviation dialog's model observer.</summary>
	public unsafe struct DeviationObserverPair { public ManagedUI.Interop.SurfaceDeviationObserverImpl* Target; }

	/// <summary>A native block of the deviation dialog's model observer's container; only its address travels.</summary>
	public struct DeviationObserverBlock { }

	/// <summary>The holder whose first 8 bytes are the raw pointer to the Wireframe break many pieces manager.</summary>
	public unsafe struct BreakManagerHolder { public global::IWireframeBreakManyPiecesManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the Wireframe break many pieces manager.</summary>
	public unsafe struct BreakManagerPair { public global::IWireframeBreakManyPiecesManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the break many pieces dialog's model observer.</summary>
	public unsafe struct BreakObserverPair { public ManagedUI.Interop.NativeModelObserver2* Target; }

	/// <summary>A native block of the break many pieces dialog's model observer's container; only its address travels.</summary>
	public struct BreakObserverBlock { }

	/// <summary>The holder whose first 8 bytes are the raw pointer to the file merge pattern manager.</summary>
	public unsafe struct FileMergeManagerHolder { public global::IFileMergePatternManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the file merge pattern manager.</summary>
	public unsafe struct FileMergeManagerPair { public global::IFileMergePatternManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the file merge pattern dialog's model observer.</summary>
	public unsafe struct FileMergeObserverPair { public ManagedUI.Interop.FileMergeObserverImpl* Target; }

	/// <summary>A native block of the file merge pattern dialog's model observer's container; only its address travels.</summary>
	public struct FileMergeObserverBlock { }

	/// <summary>The holder whose first 8 bytes are the raw pointer to the paste modify manager.</summary>
	public unsafe struct PasteModifyManagerHolder { public global::IPasteModifyManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the paste modify manager.</summary>
	public unsafe struct PasteModifyManagerPair { public global::IPasteModifyManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the paste modify dialog's model observer.</summary>
	public unsafe struct PasteModifyObserverPair { public ManagedUI.Interop.NativeObserverCallbacks* Target; }

	/// <summary>A native block of the paste modify dialog's model observer's container; only its address travels.</summary>
	public struct PasteModifyObserverBlock { }

	/// <summary>The holder whose first 8 bytes are the raw pointer to the Wireframe divide manager.</summary>
	public unsafe struct DivideManagerHolder { public global::IWireframeDivideManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the Wireframe divide manager.</summary>
	public unsafe struct DivideManagerPair { public global::IWireframeDivideManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the divide dialog's model observer.</summary>
	public unsafe struct DivideObserverPair { public ManagedUI.Interop.NativeWireframeDivideObserverCallbacks* Target; }

	/// <summary>A native block of the divide dialog's model observer's container; only its address travels.</summary>
	public struct DivideObserverBlock { }

	/// <summary>The holder whose first 8 bytes are the raw pointer to the Wireframe modify length manager.</summary>
	public unsafe struct ModifyLengthManagerHolder { public global::IWireframeModifyLengthManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the Wireframe modify length manager.</summary>
	public unsafe struct ModifyLengthManagerPair { public global::IWireframeModifyLengthManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the modify length dialog's model observer.</summary>
	public unsafe struct ModifyLengthObserverPair { public ManagedUI.Interop.NativeWireframeModifyLengthObserverCallbacks* Target; }

	/// <summary>A native block of the modify length dialog's model observer's container; only its address travels.</summary>
	public struct ModifyLengthObserverBlock { }

	/// <summary>The holder whose first 8 bytes are the raw pointer to the Wireframe modify vector manager.</summary>
	public unsafe struct ModifyVectorManagerHolder { public global::IWireframeModifyVectorManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the Wireframe modify vector manager.</summary>
	public unsafe struct ModifyVectorManagerPair { public global::IWireframeModifyVectorManager* Target; }

	/// <summary>The holder whose first 8 bytes are the raw pointer to the modify vector dialog's editable line direction.</summary>
	public unsafe struct LineDirectionMethodHolder { public global::IWireframeModifyVectorManager.IEditableLineDirectionMethod* Target; }

	/// <summary>The pair whose first slot holds the pointer to the modify vector dialog's editable line direction.</summary>
	public unsafe struct LineDirectionMethodPair { public global::IWireframeModifyVectorManager.IEditableLineDirectionMethod* Target; }

	/// <summary>The pair whose first slot holds the pointer to the modify vector dialog's model observer.</summary>
	public unsafe struct ModelObserverStatePair { public ManagedUI.Interop.NativeModelObserverState* Target; }

	/// <summary>A native block of the modify vector dialog's model observer's container; only its address travels.</summary>
	public struct ModelObserverStateBlock { }

	/// <summary>The pair whose first slot holds the pointer to the editable line direction's observer.</summary>
	public unsafe struct VectorObserverStatePair { public ManagedUI.Interop.NativeVectorModelObserverState* Target; }

	/// <summary>A native block of the editable line direction's observer's container; only its address travels.</summary>
	public struct VectorObserverStateBlock { }

	/// <summary>The holder whose first 8 bytes are the raw pointer to the Wireframe spline refit manager.</summary>
	public unsafe struct SplineRefitManagerHolder { public global::IWireframeSplineRefitManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the Wireframe spline refit manager.</summary>
	public unsafe struct SplineRefitManagerPair { public global::IWireframeSplineRefitManager* Target; }

	/// <summary>The pair whose first slot holds the pointer to the spline refit dialog's model observer.</summary>
	public unsafe struct SplineRefitObserverPair { public ManagedUI.Interop.SplineRefitObserverImpl* Target; }

	/// <summary>A native block of the spline refit dialog's model observer's container; only its address travels.</summary>
	public struct SplineRefitObserverBlock { }

	/// <summary>A 24-byte native block of a manager's container; only its address travels.</summary>
	public struct TwentyFourByteBlock06 { }

	/// <summary>A 24-byte native block of a manager's container; only its address travels.</summary>
	public struct TwentyFourByteBlock38 { }

	/// <summary>A 24-byte native block of a manager's container; only its address travels.</summary>
	public struct TwentyFourByteBlock39 { }

	/// <summary>A 24-byte native block of a manager's container; only its address travels.</summary>
	public struct TwentyFourByteBlock40 { }

	/// <summary>A 24-byte native block of a manager's container; only its address travels.</summary>
	public struct TwentyFourByteBlock41 { }

	/// <summary>A 24-byte native block of a manager's container; only its address travels.</summary>
	public struct TwentyFourByteBlock42 { }

	/// <summary>A 24-byte native block of a manager's container; only its address travels.</summary>
	public struct TwentyFourByteBlock43 { }

	/// <summary>A 24-byte native block of a manager's container; only its address travels.</summary>
	public struct TwentyFourByteBlock47 { }

	/// <summary>A 24-byte native block of a manager's container; only its address travels.</summary>
	public struct TwentyFourByteBlock48 { }

	/// <summary>A 24-byte native block of a manager's container; only its address travels.</summary>
	public struct TwentyFourByteBlock49 { }

	/// <summary>A 24-byte native block of a manager's container; only its address travels.</summary>
	public struct TwentyFourByteBlock50 { }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the surface normal orient dialog's model.</summary>
	public struct SurfaceNormalOrientObserverImpl { }

	/// <summary>The native observer of the file merge pattern dialog's model.</summary>
	public struct FileMergeObserverImpl { }

	/// <summary>The native observer of the spline refit dialog's model.</summary>
	public struct SplineRefitObserverImpl { }
}

/// <summary>The native proxy that holds the SurfaceNormalOrient manager; only its address travels.</summary>
public struct ISurfaceNormalOrientManagerProxy { }

/// <summary>The native proxy that holds the SurfaceNormalSet manager; only its address travels.</summary>
public struct ISurfaceNormalSetManagerProxy { }

/// <summary>The native proxy that holds the SurfaceToSurfaceDeviationAnalysis manager; only its address travels.</summary>
public struct ISurfaceToSurfaceDeviationAnalysisManagerProxy { }

/// <summary>The native proxy that holds the WireframeBreakManyPieces manager; only its address travels.</summary>
public struct IWireframeBreakManyPiecesManagerProxy { }

/// <summary>The native proxy that holds the FileMergePattern manager; only its address travels.</summary>
public struct IFileMergePatternManagerProxy { }

/// <summary>The native proxy that holds the PasteModify manager; only its address travels.</summary>
public struct IPasteModifyManagerProxy { }

/// <summary>The native proxy that holds the WireframeDivide manager; only its address travels.</summary>
public struct IWireframeDivideManagerProxy { }

/// <summary>The native proxy that holds the WireframeModifyLength manager; only its address travels.</summary>
public struct IWireframeModifyLengthManagerProxy { }

/// <summary>The native proxy that holds the WireframeModifyVector manager; only its address travels.</summary>
public struct IWireframeModifyVectorManagerProxy { }

/// <summary>The native proxy that holds the WireframeSplineRefit manager; only its address travels.</summary>
public struct IWireframeSplineRefitManagerProxy { }

/// <summary>The native proxy that holds the WireframeTrimMany manager; only its address travels.</summary>
public struct IWireframeTrimManyManagerProxy { }

/// <summary>A gcroot slot that holds the surface normal orient view model.</summary>
public struct OrientViewModelRoot { public long Handle; }

/// <summary>A gcroot slot that holds the surface normal set view model.</summary>
public struct SetViewModelRoot { public long Handle; }

/// <summary>A gcroot slot that holds the deviation analysis view model.</summary>
public struct DeviationViewModelRoot { public long Handle; }

/// <summary>A gcroot slot that holds the break many pieces model.</summary>
public struct BreakModelRoot { public long Handle; }

/// <summary>A gcroot slot that holds the file merge pattern view model.</summary>
public struct FileMergeViewModelRoot { public long Handle; }

/// <summary>A gcroot slot that holds the paste modify view model.</summary>
public struct PasteModifyViewModelRoot { public long Handle; }

/// <summary>A gcroot slot that holds the divide view model.</summary>
public struct DivideViewModelRoot { public long Handle; }

/// <summary>A gcroot slot that holds the modify length view model.</summary>
public struct ModifyLengthViewModelRoot { public long Handle; }

/// <summary>A gcroot slot that holds the modify vector view model.</summary>
public struct ModifyVectorViewModelRoot { public long Handle; }

/// <summary>A gcroot slot that holds the editable line direction view model.</summary>
public struct LineDirectionViewModelRoot { public long Handle; }

/// <summary>A gcroot slot that holds the spline refit view model.</summary>
public struct SplineRefitViewModelRoot { public long Handle; }

/// <summary>The tag that selects the placement form of new for the surface normal orient dialog's observer.</summary>
public struct OrientPlacement { public struct __clr_placement_new_t { } }

/// <summary>The tag that selects the placement form of new for the surface normal set dialog's observer.</summary>
public struct SetPlacement { public struct __clr_placement_new_t { } }

/// <summary>The tag that selects the placement form of new for the deviation analysis dialog's observer.</summary>
public struct DeviationPlacement { public struct __clr_placement_new_t { } }

/// <summary>The tag that selects the placement form of new for the break many pieces dialog's observer.</summary>
public struct BreakPlacement { public struct __clr_placement_new_t { } }

/// <summary>The tag that selects the placement form of new for the file merge pattern dialog's observer.</summary>
public struct FileMergePlacement { public struct __clr_placement_new_t { } }

/// <summary>The tag that selects the placement form of new for the paste modify dialog's observer.</summary>
public struct PasteModifyPlacement { public struct __clr_placement_new_t { } }

/// <summary>The tag that selects the placement form of new for the divide dialog's observer.</summary>
public struct DividePlacement { public struct __clr_placement_new_t { } }

/// <summary>The tag that selects the placement form of new for the modify length dialog's observer.</summary>
public struct ModifyLengthPlacement { public struct __clr_placement_new_t { } }

/// <summary>The tag that selects the placement form of new for the modify vector dialog's observer.</summary>
public struct ModifyVectorPlacement { public struct __clr_placement_new_t { } }

/// <summary>The tag that selects the placement form of new for the spline refit dialog's observer.</summary>
public struct SplineRefitPlacement { public struct __clr_placement_new_t { } }

/// <summary>A native local scope whose frame entries travel only by address.</summary>
public struct LocalScope1 { public struct Frame { public struct Entry { } } }

/// <summary>A native local scope whose frame entries travel only by address.</summary>
public struct LocalScope2 { public struct Frame { public struct Entry { } } }

/// <summary>A native local scope whose frame entries travel only by address.</summary>
public struct LocalScope3 { public struct Frame { public struct Entry { } } }

/// <summary>A native local scope whose frame entries travel only by address.</summary>
public struct LocalScope4 { public struct Frame { public struct Entry { } } }

/// <summary>A native local scope whose frame entries travel only by address.</summary>
public struct LocalScope5 { public struct Frame { public struct Entry { } } }

/// <summary>A native local scope whose frame entries travel only by address.</summary>
public struct LocalScope6 { public struct Frame { public struct Entry { } } }

/// <summary>A native local scope whose frame entries travel only by address.</summary>
public struct LocalScope7 { public struct Frame { public struct Entry { } } }
