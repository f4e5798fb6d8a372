using static ISurfaceToSurfaceDeviationAnalysisManager;

namespace NativeInterop
{
	/// <summary>The smart pointer to the surface-to-surface deviation analysis manager.</summary>
	public unsafe struct NativeRecord100 { public global::ISurfaceToSurfaceDeviationAnalysisManager* Target; public void* Count; }

	/// <summary>The smart pointer to the deviation dialog's model observer.</summary>
	public unsafe struct Blob16N66 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the point grid mode editable.</summary>
	public unsafe struct NativeRecord98 { public IEditablePointGridMode* Target; public void* Count; }

	/// <summary>The smart pointer to the point string mode editable.</summary>
	public unsafe struct NativeRecord99 { public IEditablePointStringMode* Target; public void* Count; }

	/// <summary>The smart pointer to the deviation modes editable.</summary>
	public unsafe struct NativeRecord97 { public IEditableDeviationModes* Target; public void* Count; }

	/// <summary>The smart pointer to the point grid editor's model observer.</summary>
	public unsafe struct Blob16N64 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the point string editor's model observer.</summary>
	public unsafe struct Blob16N65 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the deviation modes editor's model observer.</summary>
	public unsafe struct Blob16N63 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the point grid editor's standard or recent values.</summary>
	public unsafe struct Blob16N17 { public ManagedUI.Interop.NativeValueCollection* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the point string editor's standard or recent values.</summary>
	public unsafe struct Blob16N18 { public ManagedUI.Interop.NativeModeItem* Target; public void* Count; }

	/// <summary>The smart pointer to an observer of the deviation modes editor's standard or recent values.</summary>
	public unsafe struct Blob16N16 { public global::DeviationModesNativeHandle* Target; public void* Count; }

	/// <summary>The smart pointer to a point grid mode value, as the values observer hands it over.</summary>
	public unsafe struct NativeRecord89 { public int* Target; public void* Count; }

	/// <summary>The smart pointer to a point string mode value, as the values observer hands it over.</summary>
	public unsafe struct NativeRecord90 { public int* Target; public void* Count; }

	/// <summary>The smart pointer to a deviation mode value, as the values observer hands it over.</summary>
	public unsafe struct NativeRecord88 { public int* Target; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the point grid editor's standard or recent values.</summary>
	public struct NativeValueCollection { }

	/// <summary>The native observer of the point string editor's standard or recent values.</summary>
	public struct NativeModeItem { }
}

/// <summary>The native observer of the deviation modes editor's standard or recent values.</summary>
public struct DeviationModesNativeHandle { }

internal static unsafe partial class NativeModule
{
	internal static void ResetSurfaceDeviationAnalysisManager(NativeInterop.NativeRecord100* block) => NativeBlock.Reset(block);

	internal static void ResetSurfaceDeviationObserver(NativeInterop.Blob16N66* block) => NativeBlock.Reset(block);
}

internal partial class Module1
{
	internal static unsafe void ResetPointGridMode(NativeInterop.NativeRecord98* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetPointStringMode(NativeInterop.NativeRecord99* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetDeviationModes(NativeInterop.NativeRecord97* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetPointGridObserver(NativeInterop.Blob16N64* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetPointStringObserver(NativeInterop.Blob16N65* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetDeviationModesObserver(NativeInterop.Blob16N63* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetPointGridValuesObserver(NativeInterop.Blob16N17* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetPointStringValuesObserver(NativeInterop.Blob16N18* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetDeviationModesValuesObserver(NativeInterop.Blob16N16* block) => NativeBlock.Reset(block);

	/// <summary>Detaches a values observer from its collection; the stand-in core keeps no observer list.</summary>
	internal static unsafe void DetachPointGridValuesObserver(ManagedUI.Interop.NativeValueCollection* observer) { }

	/// <summary>Detaches a values observer from its collection; the stand-in core keeps no observer list.</summary>
	internal static unsafe void DetachPointStringValuesObserver(ManagedUI.Interop.NativeModeItem* observer) { }

	/// <summary>Detaches a values observer from its collection; the stand-in core keeps no observer list.</summary>
	internal static unsafe void DetachDeviationModesValuesObserver(DeviationModesNativeHandle* observer) { }
}
