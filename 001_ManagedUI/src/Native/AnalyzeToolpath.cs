namespace NativeInterop
{
	/// <summary>The smart pointer to the analyze toolpath manager.</summary>
	public unsafe struct NativeRecord15 { public global::IAnalyzeToolpathManager* Target; public void* Count; }

	/// <summary>The smart pointer to the analyze toolpath dialog's model observer.</summary>
	public unsafe struct Blob16N23 { public void* Target; public void* Count; }
}

namespace CrtImplementationDetails
{
	/// <summary>The module's language support: a gcroot slot that holds its start-up message.</summary>
	public struct LanguageSupport { public long Handle; }

	/// <summary>A type of this module, through which the module's handle is reached.</summary>
	internal class ThisModule { }
}

/// <summary>A gcroot slot.</summary>
public struct GcHandleCell { public long Handle; }

/// <summary>
/// The module's start-up and exit support that the analyze toolpath file of this part calls: the
/// module's reference count, its lock object and its exit lists. The stand-in host loads no
/// native module, so starting and unloading it has nothing to run.
/// </summary>
internal unsafe partial class Module1
{
	internal static int IsExitRegistered;
	internal static int ExitGuardFlag;
	internal static int AllDomainsCount;
	internal static int LockDepth;
	internal static void* ManagedValueHandle;
	internal static delegate*<void>* __onexitbegin_m;
	internal static delegate*<void>* __onexitend_m;
	internal static ulong __exit_list_size;
	internal static delegate*<void>* __onexitbegin_app_domain;
	internal static delegate*<void>* __onexitend_app_domain;
	internal static ulong __exit_list_size_app_domain;

	internal static void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* languageSupport) { }

	internal static void UninitializeAppDomain() { }

	internal static void UninitializeDefaultDomain() { }

	internal static void ThrowModuleLoadException(string message, System.Exception innerException) => throw new System.InvalidOperationException(message, innerException);

	internal static void ThrowNestedModuleLoadException(System.Exception innerException, System.Exception nestedException) => throw new System.InvalidOperationException("The C++ module failed to unload.", nestedException ?? innerException);

	internal static void AllocateManagedValueHandle(object value) => ManagedValueHandle = (void*)System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(value));

	internal static object GetManagedValueTarget() => ManagedValueHandle == null ? null : System.Runtime.InteropServices.GCHandle.FromIntPtr((System.IntPtr)ManagedValueHandle).Target;

	internal static void FreeManagedValueHandle() { System.Runtime.InteropServices.GCHandle.FromIntPtr((System.IntPtr)ManagedValueHandle).Free(); ManagedValueHandle = null; }

	internal static void* EncodePointer(void* pointer) => pointer;

	internal static void FreeNativeBuffer(void* buffer) => System.Runtime.InteropServices.NativeMemory.Free(buffer);

	internal static void ResetAnalyzeToolpathManager(NativeInterop.NativeRecord15* block) => NativeBlock.Reset(block);

	internal static void ResetAnalyzeToolpathObserver(NativeInterop.Blob16N23* block) => NativeBlock.Reset(block);
}
