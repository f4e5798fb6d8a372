/*
 * Sets up the at-exit function lists for this module. Each _initatexit function allocates 256
 * bytes of unmanaged memory and stores the EncodePointer result for its address as both the begin
 * and end of a list. It then records a capacity of 32. The Try helpers run their InitAtExit step
 * only when CheckAtExit passes. ResolveMethodPointer turns a method token into a function pointer.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static bool TryInitAtExitEnd()
    {
        bool initialized = false;
        if (CheckAtExit())
        {
            InitAtExitEnd();
            initialized = true;
        }
        // True only when CheckAtExit passed and InitAtExitEnd has run.
        return initialized;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static bool TryInitAtExitBegin()
    {
        bool initialized = false;
        if (CheckAtExit())
        {
            InitAtExitBegin();
            initialized = true;
        }
        return initialized;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static bool PrepareAndCheckAtExit()
    {
        PrepareAtExit();
        // PrepareAtExit always runs before the check.
        return CheckAtExit();
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ResetAtExitState()
    {
        ResetAtExit();
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (PrepareAndCheckAtExit())
        {
            IntPtr block = Marshal.AllocHGlobal(256);
            // 256 bytes divided by 32 entries gives 8 bytes, one function-pointer slot each in a
            // 64-bit process.
            __onexitbegin_m = (delegate*<void>*)EncodePointer(block.ToPointer());
            // Begin and end start at the same address, so the list holds no entries yet.
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32ul;
            result = 1;
        }
        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        // Unlike _initatexit_m, this returns 1 even when the check fails and nothing is allocated.
        if (PrepareAndCheckAtExit())
        {
            IntPtr block = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32ul;
        }
        return 1;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ModuleLoadErrors.ThisModule).Module.ModuleHandle;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        // The token travels in a pointer argument, and the cast keeps only its low 32 bits as the
        // method token for this module.
        RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        IntPtr functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
