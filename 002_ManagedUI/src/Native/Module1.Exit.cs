namespace ModuleLoadErrors
{
	/// <summary>A type of this module, through which the module's handle is reached.</summary>
	internal class ThisModule { }
}

/// <summary>
/// The module's exit lists and their set-up state that Module1.AtExit.cs calls. The stand-in host
/// loads no native module and registers no exit functions, so the lists stay empty.
/// </summary>
internal unsafe partial class Module1
{
	internal static delegate*<void>* __onexitbegin_m;
	internal static delegate*<void>* __onexitend_m;
	internal static ulong __exit_list_size_m;
	internal static delegate*<void>* __onexitbegin_app_domain;
	internal static delegate*<void>* __onexitend_app_domain;
	internal static ulong __exit_list_size_app_domain;
	internal static bool IsAtExitPrepared;

	internal static void PrepareAtExit() => IsAtExitPrepared = true;

	internal static bool CheckAtExit() => IsAtExitPrepared;

	internal static void ResetAtExit() => IsAtExitPrepared = false;

	/// <summary>No exit function is registered, so the begin side of the list has nothing to set up.</summary>
	internal static void InitAtExitBegin() { }

	/// <summary>No exit function is registered, so the end side of the list has nothing to set up.</summary>
	internal static void InitAtExitEnd() { }

	internal static void* EncodePointer(void* pointer) => pointer;
}
