namespace NativeInterop
{
	/// <summary>The smart pointer to the Mesh smooth hole edges manager.</summary>
	public unsafe struct NativeRecord55 { public global::IMeshSmoothHoleEdgesManager* Target; public void* Count; }

	/// <summary>The smart pointer to the smooth hole edges dialog's model observer.</summary>
	public unsafe struct Blob16N55 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the smooth hole edges manager's editable result method.</summary>
	public unsafe struct NativeRecord54 { public global::IMeshSmoothHoleEdgesManager.IEditableResultMethod* Target; public void* Count; }

	/// <summary>The smart pointer to the result method's model observer.</summary>
	public unsafe struct Blob16N54 { public void* Target; public void* Count; }

	/// <summary>The smart pointer to the result method's standard or recent values observer.</summary>
	public unsafe struct Blob16N14 { public ManagedUI.Interop.HoleEdgesResultHandle* Target; public void* Count; }

	/// <summary>The smart pointer to one result method value of a values list: the enum's number.</summary>
	public unsafe struct NativeRecord86 { public int* Value; public void* Count; }
}

namespace ManagedUI.Interop
{
	/// <summary>The native observer of the result method's values lists.</summary>
	public struct HoleEdgesResultHandle { }
}

internal partial class Module1
{
	internal static unsafe void ResetHoleEdgesManager(NativeInterop.NativeRecord55* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetHoleEdgesObserver(NativeInterop.Blob16N55* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetHoleEdgesResultMethod(NativeInterop.NativeRecord54* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetHoleEdgesResultObserver(NativeInterop.Blob16N54* block) => NativeBlock.Reset(block);

	internal static unsafe void ResetHoleEdgesResultValuesObserver(NativeInterop.Blob16N14* block) => NativeBlock.Reset(block);
}

/// <summary>DetachObserver: the stand-in core keeps no observer list, so there is nothing to unregister.</summary>
internal static unsafe partial class NativeModule
{
	internal static void DetachObserver(ManagedUI.Interop.HoleEdgesResultHandle* observer) { }
}
