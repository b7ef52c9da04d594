/*
 * Low-level helpers over raw native memory: they read and write fields at fixed byte offsets in
 * exception, container, iterator and payroll record layouts, and convert two data-contract enums
 * to and from the sbyte codes those layouts store. A checked vector of 6-byte elements keeps its
 * first, last and end-of-storage pointers at offsets 12, 16 and 20. ReserveVectorStorage sets
 * those pointers, the size, capacity and iterator helpers read them, and ReleaseVectorStorage
 * frees the storage and clears them. Iterators are two 32-bit words: a container word at 0, which
 * iterators bound to the same container share, and an element or node pointer at 4. Any layout
 * change must be matched in every helper that uses these offsets. The Init helpers zero each
 * record field by field, and the larger records repeat the smaller records' layouts inline at
 * fixed offsets.
 */
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

internal partial class Module1
{
	// The native scalar delete(void*), through which every Release and Deallocate helper here
	// frees, is the engine stand-in's (stubs/ObtatoKyuyoSystemLogic).

	[SpecialName]
	internal static unsafe std._Container_base_aux* GetContainerBase(std._Container_base_aux* self, std._Container_base_aux* other)
	{
		// Returns self and ignores other, so assigning one container base to another leaves the
		// target unchanged.
		return self;
	}

	internal static unsafe sbyte* GetLogicErrorMessage(std.logic_error* self)
	{
		// The message object sits 12 bytes into the exception, and GetNativeStringChars turns it
		// into a pointer to its characters. GetRuntimeErrorMessage reads the same offset, so both
		// exception layouts must keep the message there.
		return GetNativeStringChars((ExceptionMessage*)((nint)self + 12));
	}

	internal static unsafe sbyte* GetRuntimeErrorMessage(std.runtime_error* self)
	{
		return GetNativeStringChars((ExceptionMessage*)((nint)self + 12));
	}

	/// <summary>
	/// The error code fills the first 4 bytes of the exception. The pointer is returned so the call
	/// can be chained after construction.
	/// </summary>
	internal static unsafe BizAdapterException* SetErrorCode(BizAdapterException* self, BizAdapterException.ErrorCode errCode)
	{
		*(int*)self = (int)errCode;
		return self;
	}

	internal static unsafe void* AllocatePlacement(uint size, void* _Where)
	{
		// Placement allocation: size is ignored and the caller's buffer is returned unchanged, so
		// the caller keeps ownership of that memory.
		return _Where;
	}

	/// <summary>
	/// Matching placement delete, which does nothing because the memory belongs to whoever supplied
	/// _Where.
	/// </summary>
	internal static unsafe void delete(void* self, void* place)
	{
	}

	/// <summary>
	/// The container pointer is kept as a 32-bit int in the first word, so this layout assumes a
	/// 32-bit process. GetAuxContainer reads the same word back.
	/// </summary>
	internal static unsafe std._Aux_cont* SetAuxContainer(std._Aux_cont* self, std._Container_base_aux* _Pcont)
	{
		*(int*)self = (int)_Pcont;
		return self;
	}

	internal static unsafe std._Container_base_aux* GetAuxContainer(std._Aux_cont* self)
	{
		return (std._Container_base_aux*)(*(int*)self);
	}

	internal static unsafe std._Container_base_aux* GetContainerBaseSelf(std._Container_base_aux* self)
	{
		return self;
	}

	internal static unsafe void DestroyContainerBase(std._Container_base_aux* self)
	{
	}

	/// <summary>
	/// A zero first word marks an iterator bound to no container, and IteratorBaseIsValid tests
	/// exactly that word.
	/// </summary>
	internal static unsafe std._Iterator_base_aux* InitIteratorBase(std._Iterator_base_aux* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Copies the container's first word rather than the container's address. Two iterators bound
	/// to the same container therefore hold equal words and compare equal in IteratorBaseEquals.
	/// </summary>
	internal static unsafe void BindIteratorBase(std._Iterator_base_aux* self, std._Container_base_aux* _Pcont)
	{
		*(int*)self = *(int*)_Pcont;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorBaseEquals(std._Iterator_base_aux* self, std._Iterator_base_aux* _Other)
	{
		return *(int*)self == *(int*)_Other != false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorBaseIsValid(std._Iterator_base_aux* self)
	{
		int num;
		if (*(int*)self == 0)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return num != 0;
	}

	/// <summary>
	/// Elements are 6 bytes, with last at offset 16 and first at 12. For example, first 1000 and
	/// last 1018 give 18 / 6 = 3 elements. An unallocated vector has both at 0 and yields 0.
	/// </summary>
	internal static unsafe uint VectorSize(VectorProxy* self)
	{
		return (uint)((*(int*)((nint)self + 16) - *(int*)((nint)self + 12)) / 6);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VectorIsEmpty(VectorProxy* self)
	{
		return (*(int*)((nint)self + 16) - *(int*)((nint)self + 12)) / 6 == 0;
	}

	/// <summary>
	/// Frees the block whose address is in the holder's first word, which is the node
	/// CreateAuxHolder allocates.
	/// </summary>
	internal static unsafe void ReleaseAuxHolder(AuxHolder* self)
	{
		delete((void*)(*(int*)self));
	}

	internal static unsafe uint VectorCapacity(VectorProxy* self)
	{
		// Offset 12 is the first element. A null first means no storage was reserved, so capacity
		// is reported as 0 whatever the end word holds.
		uint num = (uint)(*(int*)((nint)self + 12));
		int capacity;
		if (num == 0u)
		{
			capacity = 0;
		}
		else
		{
			// Capacity comes from the end-of-storage word at offset 20. For example, first 1000
			// and end 1060 give 60 / 6 = 10 slots.
			capacity = (*(int*)((nint)self + 20) - (int)num) / 6;
		}
		return (uint)capacity;
	}

	internal static unsafe VectorRange* MakeBeginRange(VectorProxy* self, VectorRange* result)
	{
		// The result gets the vector's container word in word 0 and the element pointer in word 4,
		// the same pair MakeVectorIterator builds. Word 0 is cleared first so the range is unbound
		// while the check runs.
		CLIProgressUnitKeyRec* first = (CLIProgressUnitKeyRec*)(*(int*)((nint)self + 12));
		*(int*)result = 0;
		// A first pointer above last means the vector's pointers are inconsistent; that case is
		// sent to _invalid_parameter_noinfo before the range is filled.
		if ((uint)first > (uint)(*(int*)((nint)self + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)self;
		*(int*)((nint)result + 4) = (int)first;
		return result;
	}

	internal static unsafe VectorRange* MakeEndRange(VectorProxy* self, VectorRange* result)
	{
		// Works like MakeBeginRange but points at last, one past the final element, so the begin
		// and end ranges bound a half-open span.
		CLIProgressUnitKeyRec* last = (CLIProgressUnitKeyRec*)(*(int*)((nint)self + 16));
		*(int*)result = 0;
		if ((uint)(*(int*)((nint)self + 12)) > (uint)last)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)self;
		*(int*)((nint)result + 4) = (int)last;
		return result;
	}

	/// <summary>
	/// Discards any earlier pointers, then sets up room for exactly _Capacity elements. Returns
	/// false for a zero request and true once storage is in place.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReserveVectorStorage(VectorProxy* self, uint _Capacity)
	{
		*(int*)((nint)self + 12) = 0;
		*(int*)((nint)self + 16) = 0;
		*(int*)((nint)self + 20) = 0;
		// With zero requested, all three pointers stay null, which VectorCapacity and
		// ReleaseVectorStorage both treat as having no storage.
		if (_Capacity == 0u)
		{
			return 0 != 0;
		}
		// 715827882 × 6 = 4294967292 still fits in a uint, so any larger count would overflow the
		// byte size; such counts go to xx before storage is requested.
		if (_Capacity > 715827882u)
		{
			xx();
		}
		// ya receives the allocator at offset 8. Its returned pointer becomes both first and last,
		// so the vector starts empty with full capacity.
		CLIProgressUnitKeyRec* ptr = ya((NativeValueType*)((nint)self + 8), _Capacity);
		*(int*)((nint)self + 12) = (int)ptr;
		*(int*)((nint)self + 16) = (int)ptr;
		*(int*)((nint)self + 20) = (int)(unchecked((int)((uint)_Capacity * 6u) + (nint)ptr));
		// End was set to first + capacity × 6; for example, 10 elements at address 1000 give end
		// 1060.
		return 1 != 0;
	}

	internal static unsafe void ReleaseVectorStorage(VectorProxy* self)
	{
		// Only a non-null first is freed. All three words are then cleared, so a repeated call or
		// a later ReserveVectorStorage starts from an empty vector.
		uint num = (uint)(*(int*)((nint)self + 12));
		if (num != 0u)
		{
			delete((void*)num);
		}
		*(int*)((nint)self + 12) = 0;
		*(int*)((nint)self + 16) = 0;
		*(int*)((nint)self + 20) = 0;
	}

	internal static unsafe AuxHolder* CreateAuxHolder(AuxHolder* self, NativeValueType* _Al)
	{
		// Allocates a 4-byte node that stores a back-pointer to the holder, then points the
		// holder's first word at that node. If @new returns null, the holder ends up null.
		void* ptr = @new(4u);
		std._Aux_cont* ptr2;
		bool constructed = false;
		try
		{
			if (ptr != null)
			{
				*(int*)ptr = (int)self;
				ptr2 = (std._Aux_cont*)ptr;
			}
			else
			{
				ptr2 = null;
			}
			// constructed becomes true only when the body finishes, so the finally's delete call
			// runs only if the body was left early by an exception.
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, ptr);
			}
		}
		*(int*)self = (int)ptr2;
		return self;
	}

	internal static unsafe void ReleaseRawPointer(AuxPointerHolder* self)
	{
		delete((void*)(*(int*)self));
	}

	internal static unsafe NativeValueType* GetAllocatorSelf(NativeValueType* self)
	{
		return self;
	}

	[SpecialName]
	internal static unsafe NativeValueType* CopyAllocator(NativeValueType* self, NativeValueType* other)
	{
		return self;
	}

	/// <summary>
	/// count is ignored and the node is freed as one block.
	/// </summary>
	internal static unsafe void DeallocateAuxNode(AllocatorRebind* self, std._Aux_cont* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	internal static unsafe uint VectorMaxSize(VectorProxy* self)
	{
		// The same limit ReserveVectorStorage enforces and AllocatorMaxSize returns.
		return 715827882u;
	}

	internal static unsafe void DestroyVectorRange(VectorProxy* self, CLIProgressUnitKeyRec* _First, CLIProgressUnitKeyRec* _Last)
	{
	}

	internal static unsafe AuxPointerHolder* CreateAuxPointerHolder(AuxPointerHolder* self, NativeValueType* _Al)
	{
		// Same construction as CreateAuxHolder, for an AuxPointerHolder; ReleaseRawPointer frees
		// the node stored here.
		void* ptr = @new(4u);
		std._Aux_cont* ptr2;
		bool constructed = false;
		try
		{
			if (ptr != null)
			{
				*(int*)ptr = (int)self;
				ptr2 = (std._Aux_cont*)ptr;
			}
			else
			{
				ptr2 = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr, ptr);
			}
		}
		*(int*)self = (int)ptr2;
		return self;
	}

	internal static unsafe void DeallocateElements(NativeValueType* self, CLIProgressUnitKeyRec* _Ptr, uint count)
	{
		// count is ignored; the whole element block goes to the single-argument delete.
		delete(_Ptr);
	}

	internal static unsafe VectorRange* MakeVectorRange(VectorRange* self, CLIProgressUnitKeyRec* _Ptr, std._Container_base_aux* _Pvector)
	{
		*(int*)self = 0;
		// Fails if there is no vector or if _Ptr lies outside [first, last] at offsets 12 and 16.
		// _Ptr equal to last is allowed as an end position.
		if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 12)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((nint)_Pvector + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)self = *(int*)_Pvector;
		*(int*)((nint)self + 4) = (int)_Ptr;
		return self;
	}

	internal static unsafe VectorRange* OffsetRange(VectorRange* self, int _Off)
	{
		// yi is given the range as an iterator along with _Off. The range is updated in place and
		// returned for chaining.
		yi((VectorIterator*)self, _Off);
		return self;
	}

	internal static unsafe int IteratorDistance(VectorIterator* self, VectorIterator* _Right)
	{
		// Both iterators must carry the same non-zero container word. An unbound iterator, or one
		// from another vector, goes to _invalid_parameter_noinfo.
		uint num = (uint)(*(int*)self);
		int valid;
		if (num == 0u)
		{
			valid = 0;
		}
		else
		{
			valid = 1;
		}
		if (valid == 0 || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// Distance in elements is the byte gap divided by 6. For example, pointers 1030 and 1000
		// give 5, and the result is negative when self lies before _Right.
		return (*(int*)((nint)self + 4) - *(int*)((nint)_Right + 4)) / 6;
	}

	internal static unsafe uint AllocatorMaxSize(NativeValueType* self)
	{
		return 715827882u;
	}

	internal static unsafe VectorIterator* MakeVectorIterator(VectorIterator* self, CLIProgressUnitKeyRec* _Ptr, std._Container_base_aux* _Pvector)
	{
		*(int*)self = 0;
		if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 12)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((nint)_Pvector + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)self = *(int*)_Pvector;
		*(int*)((nint)self + 4) = (int)_Ptr;
		return self;
	}

	internal static unsafe PairHolderV* InitPairHolderV(PairHolderV* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe PairHolderW* InitPairHolderW(PairHolderW* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe void DestroyElementRange(CLIProgressUnitKeyRec* _First, CLIProgressUnitKeyRec* _Last, NativeValueType* _Al)
	{
	}

	internal static unsafe AllocatorRebind* GetAllocatorRebind(AllocatorRebind* self, NativeValueType* allocator)
	{
		return self;
	}

	internal static unsafe std._Nonscalar_ptr_iterator_tag GetIteratorCategory(CLIProgressUnitKeyRec** first, CLIProgressUnitKeyRec** last)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal static unsafe void DestroyElementRangeTagged(CLIProgressUnitKeyRec* _First, CLIProgressUnitKeyRec* _Last, NativeValueType* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
	}

	internal static unsafe CLIProgressUnitKeyRec* DereferenceIterator(CLIProgressUnitKeyRec** _It)
	{
		// Reads the stored element pointer out of the iterator slot as a 32-bit word, like every
		// other pointer word here.
		return (CLIProgressUnitKeyRec*)(*(int*)_It);
	}

	internal static unsafe std.random_access_iterator_tag* SelectRandomAccessTag(std.random_access_iterator_tag* self, CLIProgressUnitKeyRec** first, CLIProgressUnitKeyRec** last)
	{
		return self;
	}

	internal static unsafe std._Undefined_move_tag GetUndefinedMoveTag(CLIProgressUnitKeyRec** iterator)
	{
		return default(std._Undefined_move_tag);
	}

	internal static unsafe void ReleaseSingleElement(NativeValueType* self, CLIProgressUnitKeyRec* _Ptr)
	{
	}

	internal static unsafe CLIProgressUnitKeyRec* DereferenceCheckedIterator(CLIProgressUnitKeyRec** _It, std._Unchanged_checked_iterator_base_type_tag tag)
	{
		// The tag argument only selects this overload; the read is the same as in
		// DereferenceIterator.
		return (CLIProgressUnitKeyRec*)(*(int*)_It);
	}

	internal static unsafe void ReleaseElement(CLIProgressUnitKeyRec* _Ptr)
	{
	}

	internal static unsafe KihaishoKojoBizTableAccessor* GetTableAccessorSelf(KihaishoKojoBizTableAccessor* self)
	{
		return self;
	}

	internal static unsafe void ResetTableAccessor(KihaishoKojoBizTableAccessor* self)
	{
	}

	/// <summary>
	/// Zeroes doubles at offsets 0, 8 and 17. ResetShotokuInput clears the same offsets, so the two
	/// must change together.
	/// </summary>
	internal static unsafe ShotokuInputData* InitShotokuInput(ShotokuInputData* self)
	{
		*(double*)self = 0.0;
		*(double*)((nint)self + 8) = 0.0;
		*(double*)((nint)self + 17) = 0.0;
		return self;
	}

	internal static unsafe void ResetShotokuInput(ShotokuInputData* self)
	{
		*(double*)self = 0.0;
		*(double*)((nint)self + 8) = 0.0;
		*(double*)((nint)self + 17) = 0.0;
	}

	internal static unsafe ShotokuData* InitShotokuData(ShotokuData* self)
	{
		*(double*)self = 0.0;
		*(double*)((nint)self + 8) = 0.0;
		return self;
	}

	internal static unsafe void ResetShotokuData(ShotokuData* self)
	{
		*(double*)self = 0.0;
		*(double*)((nint)self + 8) = 0.0;
	}

	internal static unsafe KihaishoKojoBizData.InputData* InitBizInputData(KihaishoKojoBizData.InputData* self)
	{
		// InputData holds two ShotokuInputData, at 0 and at 25, followed by three bytes at 50 to
		// 52. ResetBizInputData writes these same offsets directly.
		ShotokuInputData* ptr = (ShotokuInputData*)((nint)self + 25);
		InitShotokuInput(ptr);
		InitShotokuInput((ShotokuInputData*)self);
		InitShotokuInput(ptr);
		*(sbyte*)((nint)self + 50) = 0;
		*(sbyte*)((nint)self + 51) = 0;
		*(sbyte*)((nint)self + 52) = 0;
		return self;
	}

	internal static unsafe void ResetBizInputData(KihaishoKojoBizData.InputData* self)
	{
		*(double*)self = 0.0;
		*(double*)((nint)self + 8) = 0.0;
		*(double*)((nint)self + 17) = 0.0;
		*(double*)((nint)self + 25) = 0.0;
		*(double*)((nint)self + 25 + 8) = 0.0;
		*(double*)((nint)self + 25 + 17) = 0.0;
		*(sbyte*)((nint)self + 50) = 0;
		*(sbyte*)((nint)self + 51) = 0;
		*(sbyte*)((nint)self + 52) = 0;
	}

	internal static unsafe KihaishoKojoBizData.CalcData* InitCalcData(KihaishoKojoBizData.CalcData* self)
	{
		*(double*)self = 0.0;
		*(double*)((nint)self + 8) = 0.0;
		*(double*)((nint)self + 16) = 0.0;
		*(double*)((nint)self + 16 + 8) = 0.0;
		// ResetCalcData clears every field, including the four doubles just written: doubles at 0
		// to 40, ints at 48 and 52, bytes 56 to 59 and doubles at 60 and 68.
		ResetCalcData(self);
		return self;
	}

	internal static unsafe void ResetCalcData(KihaishoKojoBizData.CalcData* self)
	{
		*(double*)self = 0.0;
		*(double*)((nint)self + 8) = 0.0;
		*(double*)((nint)self + 16) = 0.0;
		*(double*)((nint)self + 16 + 8) = 0.0;
		*(double*)((nint)self + 32) = 0.0;
		*(double*)((nint)self + 40) = 0.0;
		*(int*)((nint)self + 48) = 0;
		*(int*)((nint)self + 52) = 0;
		*(sbyte*)((nint)self + 56) = 0;
		*(sbyte*)((nint)self + 57) = 0;
		*(sbyte*)((nint)self + 58) = 0;
		*(sbyte*)((nint)self + 59) = 0;
		*(double*)((nint)self + 60) = 0.0;
		*(double*)((nint)self + 68) = 0.0;
	}

	/// <summary>
	/// Input data sits at offset 8 and calc data at 61 inside KihaishoKojoBizData. The first 8
	/// bytes are not touched here.
	/// </summary>
	internal static unsafe void ResetBizData(KihaishoKojoBizData* self)
	{
		*(double*)((nint)self + 8) = 0.0;
		*(double*)((nint)self + 8 + 8) = 0.0;
		*(double*)((nint)self + 8 + 17) = 0.0;
		*(double*)((nint)self + 8 + 25) = 0.0;
		*(double*)((nint)self + 8 + 25 + 8) = 0.0;
		*(double*)((nint)self + 8 + 25 + 17) = 0.0;
		*(sbyte*)((nint)self + 8 + 50) = 0;
		*(sbyte*)((nint)self + 8 + 51) = 0;
		*(sbyte*)((nint)self + 8 + 52) = 0;
		ResetCalcData((KihaishoKojoBizData.CalcData*)((nint)self + 61));
	}

	internal static unsafe KihaishoKojoBizData* InitBizData(KihaishoKojoBizData* self)
	{
		// Builds the input part and the calc part, then ResetBizData rewrites both, so everything
		// from offset 8 ends up zero.
		InitBizInputData((KihaishoKojoBizData.InputData*)((nint)self + 8));
		KihaishoKojoBizData.CalcData* ptr = (KihaishoKojoBizData.CalcData*)((nint)self + 61);
		*(double*)ptr = 0.0;
		*(double*)((nint)ptr + 8) = 0.0;
		*(double*)((nint)ptr + 16) = 0.0;
		*(double*)((nint)ptr + 16 + 8) = 0.0;
		ResetCalcData(ptr);
		ResetBizData(self);
		return self;
	}

	/// <summary>
	/// Only bytes 0 and 7 are cleared; the rest of the struct keeps its previous contents.
	/// </summary>
	internal static unsafe _CompanyInfo* InitCompanyInfo(_CompanyInfo* self)
	{
		*(sbyte*)self = 0;
		*(sbyte*)((nint)self + 7) = 0;
		return self;
	}

	internal static unsafe _KyuyoPayInfo* InitKyuyoPayInfo(_KyuyoPayInfo* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(double*)((nint)self + 8) = 0.0;
		*(double*)((nint)self + 16) = 0.0;
		return self;
	}

	/// <summary>
	/// Zeroes the count and amount fields, then sets byte 84 to 4 and byte 85 to 0.
	/// InitWithHoldingTotalRec uses this for its record at offset 17.
	/// </summary>
	internal static unsafe _KyuyoRec* InitKyuyoRec(_KyuyoRec* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(double*)((nint)self + 8) = 0.0;
		*(double*)((nint)self + 16) = 0.0;
		*(int*)((nint)self + 24) = 0;
		*(int*)((nint)self + 28) = 0;
		*(double*)((nint)self + 32) = 0.0;
		*(double*)((nint)self + 40) = 0.0;
		*(int*)((nint)self + 48) = 0;
		*(int*)((nint)self + 52) = 0;
		*(double*)((nint)self + 56) = 0.0;
		*(double*)((nint)self + 64) = 0.0;
		*(int*)((nint)self + 72) = 0;
		*(double*)((nint)self + 76) = 0.0;
		*(sbyte*)((nint)self + 84) = 4;
		*(sbyte*)((nint)self + 85) = 0;
		return self;
	}

	internal static unsafe _TaishokuPayInfo* InitTaishokuPayInfo(_TaishokuPayInfo* self)
	{
		*(int*)self = 0;
		*(double*)((nint)self + 4) = 0.0;
		*(double*)((nint)self + 12) = 0.0;
		return self;
	}

	/// <summary>
	/// Sets byte 171 to 4, ending a 172-byte record. That is the size InitWithHoldingTotalRec
	/// assumes when it places the next record at 233 + 172 = 405.
	/// </summary>
	internal static unsafe _TaishokuRec* InitTaishokuRec(_TaishokuRec* self)
	{
		*(int*)self = 0;
		*(double*)((nint)self + 4) = 0.0;
		*(double*)((nint)self + 12) = 0.0;
		*(int*)((nint)self + 20) = 0;
		*(double*)((nint)self + 24) = 0.0;
		*(double*)((nint)self + 32) = 0.0;
		*(sbyte*)((nint)self + 40) = 0;
		*(sbyte*)((nint)self + 171) = 4;
		return self;
	}

	internal static unsafe _HoshuPayInfo* InitHoshuPayInfo(_HoshuPayInfo* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(double*)((nint)self + 8) = 0.0;
		*(double*)((nint)self + 16) = 0.0;
		return self;
	}

	/// <summary>
	/// Ten 24-byte groups of two ints and two doubles cover offsets 0 to 239. Two
	/// int-and-two-doubles groups follow at 240 and 260, then an int and a double at 280. Byte 423
	/// set to 4 ends a 424-byte record, and 405 + 424 = 829 is where InitWithHoldingTotalRec starts
	/// the next one.
	/// </summary>
	internal static unsafe _HoshuRec* InitHoshuRec(_HoshuRec* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(double*)((nint)self + 8) = 0.0;
		*(double*)((nint)self + 16) = 0.0;
		*(int*)((nint)self + 24) = 0;
		*(int*)((nint)self + 28) = 0;
		*(double*)((nint)self + 32) = 0.0;
		*(double*)((nint)self + 40) = 0.0;
		*(int*)((nint)self + 48) = 0;
		*(int*)((nint)self + 52) = 0;
		*(double*)((nint)self + 56) = 0.0;
		*(double*)((nint)self + 64) = 0.0;
		*(int*)((nint)self + 72) = 0;
		*(int*)((nint)self + 76) = 0;
		*(double*)((nint)self + 80) = 0.0;
		*(double*)((nint)self + 88) = 0.0;
		*(int*)((nint)self + 96) = 0;
		*(int*)((nint)self + 100) = 0;
		*(double*)((nint)self + 104) = 0.0;
		*(double*)((nint)self + 112) = 0.0;
		*(int*)((nint)self + 120) = 0;
		*(int*)((nint)self + 124) = 0;
		*(double*)((nint)self + 128) = 0.0;
		*(double*)((nint)self + 136) = 0.0;
		*(int*)((nint)self + 144) = 0;
		*(int*)((nint)self + 148) = 0;
		*(double*)((nint)self + 152) = 0.0;
		*(double*)((nint)self + 160) = 0.0;
		*(int*)((nint)self + 168) = 0;
		*(int*)((nint)self + 172) = 0;
		*(double*)((nint)self + 176) = 0.0;
		*(double*)((nint)self + 184) = 0.0;
		*(int*)((nint)self + 192) = 0;
		*(int*)((nint)self + 196) = 0;
		*(double*)((nint)self + 200) = 0.0;
		*(double*)((nint)self + 208) = 0.0;
		*(int*)((nint)self + 216) = 0;
		*(int*)((nint)self + 220) = 0;
		*(double*)((nint)self + 224) = 0.0;
		*(double*)((nint)self + 232) = 0.0;
		*(int*)((nint)self + 260) = 0;
		*(double*)((nint)self + 264) = 0.0;
		*(double*)((nint)self + 272) = 0.0;
		*(int*)((nint)self + 240) = 0;
		*(double*)((nint)self + 244) = 0.0;
		*(double*)((nint)self + 252) = 0.0;
		*(int*)((nint)self + 280) = 0;
		*(double*)((nint)self + 284) = 0.0;
		*(sbyte*)((nint)self + 292) = 0;
		*(sbyte*)((nint)self + 423) = 4;
		return self;
	}

	internal static unsafe _FudosanPayInfo* InitFudosanPayInfo(_FudosanPayInfo* self)
	{
		*(int*)self = 0;
		*(double*)((nint)self + 4) = 0.0;
		return self;
	}

	/// <summary>
	/// Byte 155 set to 4 ends a 156-byte record. InitWithHoldingTotalRec writes three of these
	/// inline at 829, 985 and 1141, each 156 bytes apart.
	/// </summary>
	internal static unsafe _FudosanRec* InitFudosanRec(_FudosanRec* self)
	{
		*(int*)self = 0;
		*(double*)((nint)self + 4) = 0.0;
		*(int*)((nint)self + 12) = 0;
		*(double*)((nint)self + 16) = 0.0;
		*(sbyte*)((nint)self + 24) = 0;
		*(sbyte*)((nint)self + 155) = 4;
		return self;
	}

	internal static unsafe _WithHoldingTotalRec* InitWithHoldingTotalRec(_WithHoldingTotalRec* self)
	{
		*(sbyte*)self = 0;
		*(sbyte*)((nint)self + 7) = 0;
		// The Kyuyo record starts at 17. The block at 233 repeats InitTaishokuRec's writes inline,
		// so any layout change in _TaishokuRec must be mirrored there.
		InitKyuyoRec((_KyuyoRec*)((nint)self + 17));
		*(int*)((nint)self + 233) = 0;
		*(double*)((nint)self + 233 + 4) = 0.0;
		*(double*)((nint)self + 233 + 12) = 0.0;
		*(int*)((nint)self + 233 + 20) = 0;
		*(double*)((nint)self + 233 + 24) = 0.0;
		*(double*)((nint)self + 233 + 32) = 0.0;
		*(sbyte*)((nint)self + 233 + 40) = 0;
		*(sbyte*)((nint)self + 233 + 171) = 4;
		// The Hoshu record starts at 405, followed by three records with InitFudosanRec's layout
		// written inline. Byte 16 is cleared last.
		InitHoshuRec((_HoshuRec*)((nint)self + 405));
		*(int*)((nint)self + 829) = 0;
		*(double*)((nint)self + 829 + 4) = 0.0;
		*(int*)((nint)self + 829 + 12) = 0;
		*(double*)((nint)self + 829 + 16) = 0.0;
		*(sbyte*)((nint)self + 829 + 24) = 0;
		*(sbyte*)((nint)self + 829 + 155) = 4;
		*(int*)((nint)self + 985) = 0;
		*(double*)((nint)self + 985 + 4) = 0.0;
		*(int*)((nint)self + 985 + 12) = 0;
		*(double*)((nint)self + 985 + 16) = 0.0;
		*(sbyte*)((nint)self + 985 + 24) = 0;
		*(sbyte*)((nint)self + 985 + 155) = 4;
		*(int*)((nint)self + 1141) = 0;
		*(double*)((nint)self + 1141 + 4) = 0.0;
		*(int*)((nint)self + 1141 + 12) = 0;
		*(double*)((nint)self + 1141 + 16) = 0.0;
		*(sbyte*)((nint)self + 1141 + 24) = 0;
		*(sbyte*)((nint)self + 1141 + 155) = 4;
		*(sbyte*)((nint)self + 16) = 0;
		return self;
	}

	internal static sbyte ConvertSubmitMedia(Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type from)
	{
		sbyte result;
		// Maps each media value to its native code. Code 2 is never produced, and any unlisted
		// value becomes 4, the same code as OPT_2353.
		if (from == Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.FD)
		{
			result = 0;
		}
		else if (from == Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.MAG)
		{
			result = 1;
		}
		else if (from == Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.書面)
		{
			result = 3;
		}
		else if (from == Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.OPT_2353)
		{
			result = 4;
		}
		else if (from == Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.OPT_1153)
		{
			result = 5;
		}
		else if (from == Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.MO_1304)
		{
			result = 6;
		}
		else if (from == Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.MO_1604)
		{
			result = 7;
		}
		else if (from == Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.PD_650)
		{
			result = 8;
		}
		else if (from == Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.PD_1201)
		{
			result = 9;
		}
		else
		{
			sbyte b;
			if (from != Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.CD)
			{
				b = 4;
			}
			else
			{
				b = 10;
			}
			result = b;
		}
		return result;
	}

	internal static Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type ConvertSubmitMedia(sbyte from)
	{
		// Inverse mapping: 2 and any unknown code come back as OPT_2353. An unknown media value
		// therefore round-trips to OPT_2353.
		switch (from)
		{
		case 0:
			return Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.FD;
		case 1:
			return Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.MAG;
		case 3:
			return Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.書面;
		case 4:
			return Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.OPT_2353;
		case 5:
			return Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.OPT_1153;
		case 6:
			return Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.MO_1304;
		case 7:
			return Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.MO_1604;
		case 8:
			return Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.PD_650;
		case 9:
			return Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.PD_1201;
		case 10:
			return Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.CD;
		default:
			return Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.OPT_2353;
		}
	}

	internal static sbyte ConvertTeishutsuKubun(Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type from)
	{
		sbyte result;
		// 原本, 追加, 訂正 and 無効 map to 0 to 3. Any other value becomes 0 and is stored as 原本.
		if (from == Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.原本)
		{
			result = 0;
		}
		else if (from == Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.追加)
		{
			result = 1;
		}
		else if (from == Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.訂正)
		{
			result = 2;
		}
		else
		{
			sbyte b;
			if (from != Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.無効)
			{
				b = 0;
			}
			else
			{
				b = 3;
			}
			result = b;
		}
		return result;
	}

	internal static Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type ConvertTeishutsuKubun(sbyte from)
	{
		// Unknown codes decode as 原本, matching the forward mapping's default.
		return from switch
		{
			0 => Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.原本, 
			1 => Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.追加, 
			2 => Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.訂正, 
			3 => Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.無効, 
			_ => Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.原本, 
		};
	}

	internal static unsafe NodeList.iterator* InitContainerIterator(NodeList* self, NodeList.iterator* result)
	{
		*(int*)((nint)result + 4) = *(int*)((nint)self + 24);
		*(int*)result = *(int*)self;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ConstIteratorEquals(NodeList.const_iterator* self, NodeList.const_iterator* _Right)
	{
		// Both iterators must come from the same non-null container, otherwise
		// _invalid_parameter_noinfo is called. Equality then depends only on the node pointer at
		// offset 4.
		uint num = (uint)(*(int*)self);
		int valid;
		if (num == 0u)
		{
			valid = 0;
		}
		else
		{
			valid = 1;
		}
		if (valid == 0 || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)self + 4) == *(int*)((nint)_Right + 4);
	}

	internal static unsafe void ReleaseStorageU(StorageU* self)
	{
		delete((void*)(*(int*)self));
	}

	internal static unsafe void ReleaseStorageV(StorageV* self)
	{
		delete((void*)(*(int*)self));
	}

	internal static unsafe void ReleaseTreeStorage(TreeHolder* self)
	{
		delete((void*)(*(int*)self));
	}

	internal static unsafe void ReleaseStorageX(AuxHolder2* self)
	{
		delete((void*)(*(int*)self));
	}

	internal static unsafe int* GetNodeValuePointer(TreeHolder._Node* _Pnode)
	{
		// The key value lives 12 bytes into the node, and CompareLess orders these ints.
		return (int*)((nint)_Pnode + 12);
	}

	internal static unsafe NodeList.iterator* FindIterator(NodeList* self, NodeList.iterator* result, int* _Keyval)
	{
		// The node from abr is stored in word 4 first; the container word is filled only after the
		// null check on self.
		TreeHolder._Node* ptr = abr(self, _Keyval);
		*(int*)result = 0;
		*(int*)((nint)result + 4) = (int)ptr;
		if (self == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)self;
		return result;
	}

	internal static unsafe void ReleaseStorageIh(ContainerHolder* self)
	{
		delete((void*)(*(int*)self));
	}

	internal static unsafe NativeAssignable* GetComparerSelf(NativeAssignable* self)
	{
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CompareLess(AllocatorArgs* self, int* _Left, int* _Right)
	{
		// Strict less-than, so two equal keys are not less than each other in either order.
		return *_Left < *_Right;
	}

	internal static unsafe NodeList.iterator* CreateIteratorAtNode(NodeList.iterator* self, TreeHolder._Node* _Pnode, NodeList* _Plist)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = (int)_Pnode;
		// The node is stored before the check, and a null list is reported through
		// _invalid_parameter_noinfo.
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)self = *(int*)_Plist;
		return self;
	}

	internal static unsafe TreeHolder._Node* GetIteratorNode(NodeList.const_iterator* self)
	{
		// Reads the node pointer from word 4 with no container check, unlike ConstIteratorEquals.
		return (TreeHolder._Node*)(*(int*)((nint)self + 4));
	}
}
