using System;

namespace NativeLayouts
{
	/// <summary>The smart pointer to the Xform translate manager.</summary>
	public unsafe struct XformTranslateManagerBlock { public global::IXformTranslateManager* Target; public void* Count; }

	/// <summary>The smart pointer to the translate dialog's model observer.</summary>
	public unsafe struct XformTranslateObserverBlock { public void* Target; public void* Count; }
}

/// <summary>
/// The handle ViewModelBase5 holds on the translate manager's smart pointer. 001's class of this
/// name holds another manager; the part's own class wins here.
/// </summary>
public sealed unsafe class NativeModelHandle5 : IDisposable
{
	private NativeLayouts.XformTranslateManagerBlock* pPtr;

	public NativeModelHandle5(IXformTranslateManager* nativeModel)
	{
		pPtr = NativeBlock.New<NativeLayouts.XformTranslateManagerBlock>(nativeModel);
	}

	public IXformTranslateManager* @get()
	{
		IXformTranslateManager* result = *(IXformTranslateManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public void reset()
	{
		NativeBlock.Reset(pPtr);
		GC.KeepAlive(this);
	}

	public void Dispose() => NativeBlock.Free(ref pPtr);
}

/// <summary>
/// The handle ViewModelBase5 holds on the translate dialog's model observer (001's class of this
/// name belongs to another dialog). The CAD core stand-in sends no change notices, so the block
/// holds no observer yet.
/// </summary>
public sealed unsafe class ModelObserverHandle4 : IDisposable
{
	private NativeLayouts.XformTranslateObserverBlock* pPtr;

	public ModelObserverHandle4()
	{
		pPtr = NativeBlock.New<NativeLayouts.XformTranslateObserverBlock>(null);
	}

	public void Dispose() => NativeBlock.Free(ref pPtr);
}
