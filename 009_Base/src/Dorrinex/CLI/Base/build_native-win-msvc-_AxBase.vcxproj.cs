/*
 * Provides the runtime support for a C++ module that mixes native and managed code, plus a few
 * small helper classes. Module1 keeps a growable unmanaged array of exit callbacks, guarded by a
 * Monitor lock whose lock object is created and released by a usage count. It tracks module load
 * and unload progress with interlocked counters and one-time flags. It keeps a load error message
 * in a GCHandle whose value sits in the first four bytes of a native context, so a failed load can
 * be rethrown as ModuleLoadException. StringConvertBase and StringConvert pair native buffers with
 * a managed string, and PackageContext_t groups upload packages by mandant number and deletes its
 * recorded files on Dispose.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;
using Dorrinex.Business.Global.Portal;
using Dorrinex.Business.Global.Portal.Upload;
using b;
#pragma warning disable 0626

#region Module1 class

internal partial class Module1
{
	#region DLLMain Support
	internal static unsafe void ResetDateTime(PtDateTime* A_0)
	{
	}

	/// <summary>
	/// Converts a 64-bit time value to local time.
	/// </summary>
	/// <param name="_Tm"></param>
	/// <param name="_Time"></param>
	/// <returns>The result of _localtime64_s.</returns>
	internal static unsafe int ConvertToLocalTime(TimeStruct* _Tm, long* _Time)
	{
		// Forwards to the CRT's _localtime64_s, which fills *_Tm from *_Time and returns 0 on
		// success or an error code otherwise.
		return _localtime64_s(_Tm,_Time);
	}

	/// <summary>
	/// Gets the current time as a 64-bit time value.
	/// </summary>
	/// <param name="_Time"></param>
	/// <returns>The current time.</returns>
	internal static unsafe long GetCurrentTime642(long* _Time)
	{
		// Forwards to the CRT's _time64, which returns the current time and also writes it to
		// *_Time when that pointer is not null.
		return _time64(_Time);
	}

	/// <summary>
	/// Registers the exit function by way of the _atexit_m mechanism.
	/// </summary>
	internal static unsafe void RegisterAtExit()
	{
		// Adds aug to the module's exit list through _atexit_m, so it is queued with the other
		// registered exit functions.
		_atexit_m((delegate*<void>)&aug);
	}

	/// <summary>
	/// Gets the GCHandle stored in the managed handle value.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ValueType GetManagedHandleTarget()
	{
		// ManagedHandleValue holds a raw GCHandle value, and null means no handle has been stored.
		// The handle is returned boxed as a ValueType, not as its target.
		if (ManagedHandleValue != null)
		{
			return GCHandle.FromIntPtr(new IntPtr(ManagedHandleValue));
		}
		return null;
	}

	/// <summary>
	/// Clears the managed handle value and stores the given Object.
	/// </summary>
	/// <param name="value">Object to store.</param>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void StoreManagedHandle(System.Object value)
	{
		// The stored value is cleared before auj runs, so GetManagedHandleTarget returns null
		// until auj sets it again.
		ManagedHandleValue = null;
		auj(value);
	}

	/// <summary>
	/// Determines if the lock object exists.
	/// </summary>
	/// <returns>True if the lock object exists, false otherwise.</returns>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return:MarshalAs(UnmanagedType.U1)]
	internal static bool HasLockObject()
	{
		// The lock object is whatever auk returns, and EnterLock and ExitLock pass that same
		// object to Monitor.
		return auk() != null;
	}

	/// <summary>
	/// Creates the lock object if one does not already exist.  Keeps a count
	/// of how many callers are using it.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterLockDepth()
	{
		// The first caller creates the lock object and restarts the count, so the count matches
		// the number of unreleased EnterLockDepth calls.
		if (!HasLockObject())
		{
			StoreManagedHandle(new Object());
			LockDepth = 0;
		}
		LockDepth++;
	}

	/// <summary>
	/// Decreases the count of usages of the lock object and releases it once the count reaches 0.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLockDepth()
	{
		// Each call must pair with an earlier EnterLockDepth; at zero aul runs and the next
		// EnterLockDepth creates a new lock object.
		LockDepth--;
		if (LockDepth == 0)
		{
			aul();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		// Monitor.Enter is reentrant, so a thread already holding the lock can enter again but
		// must exit once for each entry.
		Monitor.Enter(auk());
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitLock()
	{
		Monitor.Exit(auk());
	}

	/// <summary>
	/// Enters the lock if the lock object exists.
	/// </summary>
	/// <returns>True if the lock was entered, false otherwise.</returns>
	[return:MarshalAs(UnmanagedType.U1)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static bool TryEnterLock()
	{
		bool	result;

		result = false;
		// Without a lock object nothing is entered and false is returned, so callers must check
		// the result before assuming they hold the lock.
		if (HasLockObject())
		{
			EnterLock();
				result = true;
		}
		return result;
	}

	/// <summary>
	/// Exits the lock if the lock object exists.
	/// </summary>
	/// <returns>True if the lock was released, false otherwise.</returns>
	[return:MarshalAs(UnmanagedType.U1)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static bool TryExitLock()
	{
		bool	result;

		result = false;
		if (HasLockObject())
		{
			ExitLock();
				result = true;
		}
		return result;
	}

	/// <summary>
	/// Increments the usage count, creating the lock object if needed.
	/// </summary>
	/// <returns>True if the lock object exists, false otherwise.</returns>
	[return:MarshalAs(UnmanagedType.U1)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static bool EnsureLockObject()
	{
		// Counts this caller as a user of the lock even if the result is later ignored, so each
		// call needs a matching ReleaseLockDepth.
		EnterLockDepth();
		return HasLockObject();
	}

	/// <summary>
	/// Decreases the count of usages of the lock object.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseLockDepth()
	{
		ExitLockDepth();
	}


	/// <summary>
	/// Registers an exit function in the given exit list.
	/// </summary>
	/// <param name="func"></param>
	/// <param name="__pexit_list_size"></param>
	/// <param name="__ponexitend_e"></param>
	/// <param name="__ponexitbegin_e"></param>
	/// <returns>0 on success, -1 otherwise.</returns>
	[SecurityCritical]
	internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		// _onexit_t is only the constant true that TryEnterLock's result is compared against.
		bool _onexit_t;
		_onexit_t = true;
		delegate*<void> registered = null;
		// A null callback is rejected before any lock is taken.
		if (func == null)
		{
			return -1;
		}
		// If no lock object exists yet, neither _initatexit_m nor _initatexit_app_domain has run,
		// and registration fails with -1.
		if (TryEnterLock() == _onexit_t)
		{
			try
			{
				try
				{
					// The begin and end pointers are kept encoded with EncodePointer, so they must
					// be decoded before use and encoded again before being stored back.
					delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
					// num is the used part of the list in bytes; the list uses 4-byte entries,
					// hence the shift by 2 on the next line.
					int num = (int)((byte*)end - (byte*)begin);
					// Grows when the used entries have reached capacity minus one. With capacity
					// 32 and 32 entries in use, num is 128, 128 >> 2 is 32, and 31 < 32, so the
					// list grows.
					if (*__pexit_list_size - 1 < ((uint)num >> 2))
					{
						try
						{
							uint size = *__pexit_list_size * 4;
							// size is the current byte size, and the growth is capped at 2048
							// bytes. Capacity 32 gives size 128 and growBy 128, so the block is
							// reallocated to 256 bytes.
							uint growBy = size < 2048u ? size : 2048u;
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(size + growBy)));
							// end is rebuilt from the old byte offset because ReAllocHGlobal may
							// move the block, which leaves the old begin and end invalid.
							end = (delegate*<void>*)((byte*)grown.ToPointer() + num);
							begin = (delegate*<void>*)grown.ToPointer();
							// The entry capacity rises by its own value, capped at 512, matching
							// the byte growth: 32 becomes 64, and 1024 becomes 1536 (6144 bytes).
							uint count = *__pexit_list_size;
							*__pexit_list_size = count + (512u < count ? 512u : count);
						}
						catch (OutOfMemoryException)
						{
							// Fallback when the large growth fails: request only 16 more bytes than
							// the current size, so the recorded capacity rises by 4 entries.
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4 + 16)));
							end = (delegate*<void>*)((byte*)grown.ToPointer() + num);
							begin = (delegate*<void>*)grown.ToPointer();
							*__pexit_list_size += 4;
						}
					}
					*end = func;
					// The callback goes into the first free slot, and end moves past it. Both
					// pointers are re-encoded and written back only after the append has
					// succeeded.
					end++;
					// registered is set only on this path, so an OutOfMemoryException from either
					// reallocation, swallowed by the outer catch, leaves it null and the method
					// returns -1.
					registered = func;
					*__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
					*__ponexitend_e = (delegate*<void>*)EncodePointer(end);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				// The lock is released in finally, so a failed reallocation cannot leave it held.
				TryExitLock();
			}
			if (registered != null)
			{
				return 0;
			}
		}
		return -1;
	}

	/// <summary>
	/// Initialization for _atexit_m in the native module.
	/// </summary>
	/// <returns></returns>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_m()
	{
		bool	_onexit_t;
		_onexit_t = true;
		int		result;
		result = 0;
		// Nothing is allocated when the lock object cannot be established, and 0 is returned to
		// signal that.
		if (EnsureLockObject() == _onexit_t)
		{
			IntPtr size;
			// The initial block holds 32 entries of 4 bytes each, and ach records that capacity of
			// 32.
			size = new IntPtr((32 * 4));
			IntPtr ptr;
			ptr = Marshal.AllocHGlobal(size);
			acg = (delegate*<void>*)EncodePointer(ptr.ToPointer());
			// ack starts equal to acg, mirroring the app-domain setup below.
			ack = acg;
			ach = 32;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Initialization for _atexit_m in the native module... specific to the AppDomain
	/// </summary>
	/// <returns></returns>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		bool	_onexit_t;
		_onexit_t = true;
		// Unlike _initatexit_m, this returns 1 even when no lock object exists and nothing was
		// allocated.
		if (EnsureLockObject() == _onexit_t)
		{
			IntPtr size;
			size = new IntPtr((32 * 4));
			IntPtr ptr;
			ptr = Marshal.AllocHGlobal(size);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(ptr.ToPointer());
			// begin and end hold the same encoded pointer, so the list starts empty with room for
			// 32 entries.
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32;
		}
		return 1;
	}



	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityPermission(SecurityAction.Assert, UnmanagedCode=true)]
	internal static unsafe int CppExceptionFilter(_EXCEPTION_POINTERS* pExPtrs)
	{
		// The first pointer-sized field of the exception pointers structure is the exception
		// record, and the record's first int is its exception code.
		EHExceptionRecord* pExcept = *(EHExceptionRecord**)pExPtrs;
		// Exceptions with any other code return 0, so this filter handles only that one code.
		if (*(int*)pExcept != -529697949)
		{
			return 0;
		}
		*__current_exception() = pExcept;
		// Reads the context pointer at byte offset 4, which assumes 4-byte pointers. The record
		// and context are published before terminate() is called so the handler can see them.
		void* pContext = *(void**)((byte*)pExPtrs + 4);
		*__current_exception_context() = pContext;
		terminate();
		return 0;
	}

	internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
	{
		// Wraps both the original load failure and the exception raised while cleaning up after
		// it, so neither is lost.
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadFailure(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadFailure(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterUninitializer(EventHandler handler)
	{
		// The handler runs when ModuleUninitializer raises its unload notification.
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecuritySafeCritical]
	internal static unsafe Guid ToGuid(_GUID* guid)
	{
		Guid result;
		// Reads the native GUID layout: a 32-bit field at offset 0, 16-bit fields at offsets 4 and
		// 6, then eight single bytes at offsets 8 to 15.
		result = new Guid(*(uint*)guid, *(ushort*)((byte*)guid + 4), *(ushort*)((byte*)guid + 6), *((byte*)guid + 8), *((byte*)guid + 9), *((byte*)guid + 10), *((byte*)guid + 11), *((byte*)guid + 12), *((byte*)guid + 13), *((byte*)guid + 14), *((byte*)guid + 15));
		return result;
	}

	[return:MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		// Reasons 0 and 1 report false; any other value, including ones not listed, reports true.
		switch (__scrt_native_dllmain_reason)
		{
		case 0:
		case 1:
			return false;
		default:
			return true;
		}
	}

	[SecuritySafeCritical]
	internal static unsafe int KeepAliveCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return:MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsNativeShutdown()
	{
		// True when avd() holds and acr is clear, or when ave() holds, acy is clear and native
		// startup is still uninitialized.
		return (avd() && !acr) || (ave() && !acy && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	[return:MarshalAs(UnmanagedType.U1)]
	internal static bool GetStartupFlag()
	{
		return acp;
	}

	/// <summary>
	/// These reset methods put the unload counters, one-time guards and progress fields back to
	/// their starting values.
	/// </summary>
	internal static void ResetUnloadCount()
	{
		act = 0;
	}

	internal static void ResetUnloadGuard()
	{
		// Setting this to 0 lets OnModuleUnloading run its work again, because that method only
		// acts when it swaps ProgressCount from 0 to 1.
		ProgressCount = 0;
	}

	internal static void ResetExitCallbackFlag()
	{
		ExitCallbackFlag = false;
	}

	internal static void ResetDefaultDomainProgress()
	{
		DefaultDomainProgress = Progress.NotStarted;
	}

	internal static void ResetRegistrationProgress()
	{
		ProgressPending = Progress.NotStarted;
	}

	internal static void ResetModuleLoadProgress()
	{
		ModuleLoadProgress = Progress.NotStarted;
	}

	internal static void ResetUnloadProgress()
	{
		ProgressPrevious = Progress.NotStarted;
	}


	/// <param name="_paLangSup"></param>
	[SecuritySafeCritical]
	internal static unsafe void OnDefaultAppDomainLoadFailed(LanguageSupport* _paLangSup)
	{
		// The message is stored before avh runs, so GetLoadErrorMessage names this stage if the
		// next step fails.
		SetLoadErrorMessage((GCHandleRef*)_paLangSup, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		avh();
	}

	/// <param name="_paLangSup"></param>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void OnUnloadRegistrationFailed(LanguageSupport* _paLangSup)
	{
		SetLoadErrorMessage((GCHandleRef*)_paLangSup, "The C++ module failed to load during registration for the unload events.\n");
		// The unload handler is registered only after the error message has been switched to the
		// registration stage.
		RegisterUninitializer(new EventHandler(OnModuleUnloading));
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal static unsafe int RunExitCallback(void* cookie)
	{
		// _cexit runs only when acv is set, and the native startup state is reset to uninitialized
		// right after it. acr and acy are cleared either way.
		_exit_callback();
		acr = false;
		if (acv)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			acv = false;
		}
		acy = false;
		return 0;
	}

	[PrePrepareMethod]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnModuleUnloading(object A_0, EventArgs A_1)
	{
		// Interlocked.Exchange lets only the first caller with act nonzero do the work; later
		// calls see 1 and return until ResetUnloadGuard clears the guard.
		if (act != 0 && Interlocked.Exchange(ref ProgressCount, 1) == 0)
		{
			// The decrement happens before the exit callback runs, and avy runs only for the
			// caller that takes acs to zero.
			bool lastThread = Interlocked.Decrement(ref acs) == 0;
			RunAppExitCallback();
			if (lastThread)
			{
				avy();
			}
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void ReleaseUnloadReference(LanguageSupport* _paLangSup, Exception ex)
	{
		try
		{
			int remainingThreads;
			// Undoes the increment made by LoadModuleOrThrow, running the same exit callback and
			// the same zero check as OnModuleUnloading.
			remainingThreads = Interlocked.Decrement(ref acs);

			RunAppExitCallback();

			if (remainingThreads == 0)
			{
				avy();
			}
		}
		catch (Exception nestedException)
		{
			// An exception during cleanup is rethrown together with the original load failure
			// rather than replacing it.
			ThrowNestedLoadFailure(ex, nestedException);
		}
	}

	/// <param name="_paLangSup"></param>
	/// <returns></returns>
	[SecurityCritical]
	internal static unsafe LanguageSupport* AllocateModuleContext(LanguageSupport* _paLangSup)
	{
		// The GCHandle slot is the first word of the LanguageSupport block, which is why the
		// pointer is cast to GCHandleRef*.
		AllocHandle((GCHandleRef*)_paLangSup);
		return _paLangSup;
	}

	/// <param name="_paLangSup"></param>
	[SecurityCritical]
	internal static unsafe void FreeModuleContext(LanguageSupport* _paLangSup)
	{
		// After this call the slot holds 0, so the load message can no longer be read or set.
		FreeHandle((GCHandleRef*)_paLangSup);
	}

	/// <param name="_paLangSup"></param>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void LoadModuleOrThrow(LanguageSupport* _paLangSup)
	{
		bool incremented;
		incremented = false;
		// The default message is stored first, so a failure anywhere in avv is reported with at
		// least this text.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetLoadErrorMessage((GCHandleRef*)_paLangSup, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// The increment sits in a finally block so that it and the incremented flag are
				// set together; finally blocks are not interrupted by thread aborts.
				Interlocked.Increment(ref acs);
				incremented = true;
			}
			avv(_paLangSup);
		}
		catch (Exception ex)
		{
			// The count is undone only if it was actually raised, then the latest message,
			// possibly replaced by avv, becomes the ModuleLoadException text.
			if (incremented)
			{
				ReleaseUnloadReference(_paLangSup, ex);
			}
			ThrowModuleLoadFailure(GetLoadErrorMessage((GCHandleRef*)_paLangSup), ex);
		}
	}

	/// <param name="_pError"></param>
	/// <returns></returns>
	[SecuritySafeCritical]
	internal static unsafe String GetLoadErrorMessage(GCHandleRef* _pError)
	{
		// The slot holds the GCHandle as a 32-bit int, which is turned back into a handle. Before
		// any message is set the target is null, so null is returned.
		IntPtr intPtr = new IntPtr(*(int*)_pError);
		GCHandle gchandle = (GCHandle)intPtr;
		String result = (string)gchandle.Target;
		return result;
	}

	/// <param name="_pError"></param>
	/// <param name="_sMsg"></param>
	/// <returns></returns>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe GCHandleRef* SetLoadErrorMessage(GCHandleRef* _pError, String _sMsg)
	{
		IntPtr intPtr = new IntPtr(*(int*)_pError);
		GCHandle gchandle = (GCHandle)intPtr;
		// Replaces the handle's target in place, so the handle value in the slot stays the same.
		gchandle.Target = _sMsg;
		return _pError;
	}

	/// <param name="_pError"></param>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(GCHandleRef* _pError)
	{
		IntPtr intPtr = new IntPtr(*(int*)_pError);
		GCHandle gchandle = (GCHandle)intPtr;
		gchandle.Free();
		*(int*)_pError = 0;
	}

	/// <param name="_pError"></param>
	/// <returns></returns>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe GCHandleRef* AllocHandle(GCHandleRef* _pError)
	{
		// The handle starts with a null target and is stored as an int in the first four bytes, so
		// the caller must later pass the same block to FreeHandle.
		IntPtr intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(int*)_pError = (int)intPtr.ToPointer();
		return _pError;
	}

	/// <returns></returns>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// Uses the module that contains ThisModule, so method tokens are resolved against this
		// assembly's module.
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <param name="methodToken"></param>
	/// <returns></returns>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		// The pointer value is treated as a metadata method token and truncated to int.
		// GetFunctionPointer then returns the callable entry point of the resolved method.
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	#endregion
}

#endregion

#region StringConvertBase struct
namespace Dorrinex.CLI.Base
{
[DebuggerStepThrough]
internal abstract partial class StringConvertBase : IDisposable	
	{
	/// <summary>
	/// Each field points to a 12-byte native block made of three ints, which InternalInit allocates
	/// and zeroes.
	/// </summary>
	protected unsafe NativeVector* m_vec_hglobal;
	protected unsafe NativeVector* m_vec_bstr;

	/// <summary>
	/// Initializes the string converter with actual storage for the internal structures.
	/// </summary>
	[DebuggerStepThrough]
	protected StringConvertBase()
	{
		InternalInit();
	}

	/// <summary>
	/// Cleans up the internal structures at GC finalize time.
	/// </summary>
	~StringConvertBase()
	{
		Dispose(false);
	}

	/// <summary>
	/// Initializes the internal structures.
	/// </summary>
	[DebuggerStepThrough]
	protected unsafe void InternalInit()
	{
		// If @new returns null the zeroing is skipped, and the field is left null.
		NativeVector* vec_hglobal = (NativeVector*)Module1.@new(12u);
		if (vec_hglobal != null)
		{
			*(int*)vec_hglobal = 0;
			*(int*)((byte*)vec_hglobal + 4) = 0;
			*(int*)((byte*)vec_hglobal + 8) = 0;
		}
		this.m_vec_hglobal = vec_hglobal;
		NativeVector* vec_bstr = (NativeVector*)Module1.@new(12u);
		if (vec_bstr != null)
		{
			*(int*)vec_bstr = 0;
			*(int*)((byte*)vec_bstr + 4) = 0;
			*(int*)((byte*)vec_bstr + 8) = 0;
		}
		this.m_vec_bstr = vec_bstr;
		// KeepAlive stops the finalizer from running while the native blocks are still being set
		// up.
		GC.KeepAlive(this);
	}

	/// <param name="disposing"></param>
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches call InternalCleanUp, so the finalizer and Dispose release the native
		// blocks the same way.
		if (disposing)
		{
			InternalCleanUp();
		}
		else
		{
			InternalCleanUp();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// SuppressFinalize stops the finalizer from calling InternalCleanUp a second time after an
		// explicit Dispose.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	}
}
#endregion

#region StringConvert struct
namespace Dorrinex.CLI.Base
{
[DebuggerStepThrough]
internal partial class StringConvert : StringConvertBase
	{
	protected String m_String;
	/// <summary>
	/// Converts this class to a <see cref="System.String">String</see> object.
	/// </summary>
	/// <returns></returns>
	[DebuggerStepThrough]
	public override String ToString()
	{
		return m_String;
	}

	/// <summary>
	/// Performs a conversion from this class type to the base type.
	/// </summary>
	/// <param name="Convert"></param>
	/// <returns></returns>
	[DebuggerStepThrough]
	[SpecialName]
	public static implicit operator String(StringConvert Convert)
	{
		// A null StringConvert here throws NullReferenceException instead of converting to null.
		return Convert.m_String;
	}

	/// <summary>
	/// Gets an internal pointer to the interior char* so that it may be passed off to a function which requires a char*
	/// for processing.
	/// </summary>
	public ref char InteriorCharPtr
	{
		get
		{
			// Returns a reference to the same storage as InteriorConstCharPtr, so writes through
			// it go to that location.
			return ref this.InteriorConstCharPtr;
		}
	}

	/// <summary>
	/// Gets the internal <see cref="System.String">string</see> as a char array.
	/// </summary>
	public char[] CharArray
	{
		get
		{
			// ToCharArray returns a new array, so changing it leaves m_String unchanged.
			char[] result = this.m_String.ToCharArray();
			GC.KeepAlive(this);
			return result;
		}
	}
	}
}
#endregion


#region PackageContext_t struct
/// <summary>
/// Collects documents into one UploadPackage per mandant number, caches access answers and queue
/// names per mandant, and records files to delete on Dispose.
/// </summary>
internal class PackageContext_t : IDisposable	
	{
	public String _packageDescr;
	public String _packageName;
	/// <summary>
	/// Bit 1 of _uOptions chooses how AddDocument builds a new package.
	/// </summary>
	public UInt32 _uOptions;
	protected Dictionary<Int32,UploadPackage> _packages;
	protected Dictionary<Int32,String> _mandantenQueues;
	protected Dictionary<Int32,Boolean> _mandantenAccess;
	protected List<KeyValuePair<Int32,UploadPackage>> _outputPackages;
	protected List<String> _filesToDelete;

	public PackageContext_t(string packageName, string packageDescr, uint uOptions)
	{
		this._packageDescr = packageDescr;
		this._packageName = packageName;
		this._uOptions = uOptions;
		this._filesToDelete = new List<string>();
		this._packages = new Dictionary<int, UploadPackage>();
		this._outputPackages = new List<KeyValuePair<int, UploadPackage>>();
		this._mandantenQueues = new Dictionary<int, string>();
		this._mandantenAccess = new Dictionary<int, bool>();
	}

	private void ReleaseResources()
	{
		// Only files that still exist are deleted. There is no finalizer, so these files are
		// removed only when Dispose is called.
		List<string>.Enumerator enumerator = this._filesToDelete.GetEnumerator();
		if (enumerator.MoveNext())
		{
			do
			{
				string current = enumerator.Current;
				if (File.Exists(current))
				{
					File.Delete(current);
				}
			}
			while (enumerator.MoveNext());
		}
		IDisposable disposable = this._packages as IDisposable;
		if (disposable != null)
		{
			disposable.Dispose();
		}
		IDisposable disposable2 = this._outputPackages as IDisposable;
		if (disposable2 != null)
		{
			disposable2.Dispose();
		}
		IDisposable disposable3 = this._filesToDelete as IDisposable;
		if (disposable3 != null)
		{
			disposable3.Dispose();
		}
		IDisposable disposable4 = this._mandantenQueues as IDisposable;
		if (disposable4 != null)
		{
			disposable4.Dispose();
		}
		IDisposable disposable5 = this._mandantenAccess as IDisposable;
		if (disposable5 != null)
		{
			disposable5.Dispose();
		}
		GC.KeepAlive(this);
	}

	public int AddDocument(int mandantNr, DocumentAdapter pDocument)
	{
		UploadPackage uploadPackage = null;
		// Returns -1 for a null document, 0 when the package accepted it, and 1 when
		// UploadPackage.AddDocument returned false.
		int result = -1;
		if (pDocument != null)
		{
			uploadPackage = null;
			if (!this._packages.TryGetValue(mandantNr, out uploadPackage))
			{
				// With uOptions 3, 3 & 1 is 1, so UploadPackage() is used; with 2, the result is
				// 0, so UploadPackage(false) is used.
				if ((this._uOptions & 1u) != 0u)
				{
					uploadPackage = new UploadPackage();
				}
				else
				{
					uploadPackage = new UploadPackage(false);
				}
				this._packages[mandantNr] = uploadPackage;
			}
			result = ((!uploadPackage.AddDocument(pDocument)) ? 1 : 0);
		}
		GC.KeepAlive(this);
		return result;
	}

	public void ChangePackage(int mandantNr)
	{
		UploadPackage uploadPackage = null;
		// Does nothing when the mandant has no package yet. The replacement always uses the
		// parameterless constructor, whatever _uOptions holds.
		if (this._packages.TryGetValue(mandantNr, out uploadPackage))
		{
			KeyValuePair<int, UploadPackage> item;
			item = new KeyValuePair<int, UploadPackage>(mandantNr, uploadPackage);
			this._outputPackages.Add(item);
			uploadPackage = new UploadPackage();
			this._packages[mandantNr] = uploadPackage;
		}
		GC.KeepAlive(this);
	}

	public List<KeyValuePair<Int32,UploadPackage>> GetOutputPackages()
	{
		// Appends every current per-mandant package after those already moved by ChangePackage.
		// Each call appends them again, and the returned list is the context's own field.
		IEnumerator<KeyValuePair<int, UploadPackage>> enumerator = this._packages.GetEnumerator();
		if (enumerator.MoveNext())
		{
			do
			{
				KeyValuePair<int, UploadPackage> keyValuePair;
				keyValuePair = enumerator.Current;
				this._outputPackages.Add(keyValuePair);
			}
			while (enumerator.MoveNext());
		}
		GC.KeepAlive(this);
		return this._outputPackages;
	}

	public void AddFileToDelete(string filename)
	{
		this._filesToDelete.Add(filename);
		GC.KeepAlive(this);
	}

	public Nullable<Boolean> CheckMandantAccessCache(int mandantNr)
	{
		bool value = false;
		// Null means no answer is cached for this mandant; a cached false is returned as false,
		// not as null.
		if (this._mandantenAccess.TryGetValue(mandantNr, out value))
		{
			GC.KeepAlive(this);
			return value;
		}
		GC.KeepAlive(this);
		return null;
	}

	public void SetMandantAccessCache(int mandantNr, [MarshalAs(UnmanagedType.U1)] bool access)
	{
		// Overwrites any earlier cached answer for the same mandant.
		this._mandantenAccess[mandantNr] = access;
		GC.KeepAlive(this);
	}

	public unsafe void* GetHandle()
	{
		IntPtr intPtr;
		// Each call allocates a new normal GCHandle, which keeps this object reachable until that
		// handle is freed.
		intPtr = GCHandle.ToIntPtr(GCHandle.Alloc(this));
		void* result;
		result = intPtr.ToPointer();
		GC.KeepAlive(this);
		return result;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	}
#endregion


#region NativeValueOps struct
[NativeCppClass]
internal struct NativeValueOps
{
	[SpecialName]
	public static unsafe void CopyAssign(NativeValueOps* A_0, NativeValueOps* A_1)
	{
	}
}
#endregion

#region BOString struct
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct BOString
	{
	[SpecialName]
	public static unsafe void ClearString(BOString* A_0)
	{
		Module1.bbx(A_0);
	}
	}
#endregion

#region DorrinexMessageDescription struct
namespace Dorrinex.Service.MessageGateway.LegacyClient
{
[StructLayout(LayoutKind.Sequential, Size = 440)]
[UnsafeValueType]
[NativeCppClass]
	internal struct DorrinexMessageDescription
	{
		[SpecialName]
		public static unsafe void ClearMessage(DorrinexMessageDescription* A_0)
		{
			Module1.azs(A_0);
		}
	}
}
#endregion

#region PrintJobRecipientPredicate class

internal class PrintJobRecipientPredicate
{
	private String _id;

	/// <param name="id"></param>
	public PrintJobRecipientPredicate(string id)
	{
		this._id = id;
	}

	/// <param name="Recipient"></param>
	/// <returns></returns>
	[return:MarshalAs(UnmanagedType.U1)]
	public bool IsMatch(Recipient Recipient)
	{
		// Uses LegacyId.Equals with the stored id, so a null Recipient or a null LegacyId throws
		// NullReferenceException.
		bool result = Recipient.LegacyId.Equals(this._id);
		GC.KeepAlive(this);
		return result;
	}
}

#endregion

#region PrintJobBeilagenProperties class

internal class PrintJobBeilagenProperties
{
	public bool isEvaluated;

	public string filename;

	public string author;

	public string description;

	public DateTime createdOn;

	public int numPages;

	public PrintJobBeilagenProperties()
	{
		this.isEvaluated = false;
		this.numPages = 0;
		// createdOn takes local time at construction. The string fields stay null until they are
		// assigned.
		DateTime now = DateTime.Now;
		this.createdOn = now;
		GC.KeepAlive(this);
	}
}

#endregion
#pragma warning restore 0626
