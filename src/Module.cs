#pragma warning disable 626

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

using System;
internal unsafe partial class Module {

/// <summary>
/// Each binding below is marked Unmanaged, so its body is native code, and PreserveSig, so the
/// signature is used exactly as declared; SuppressUnmanagedCodeSecurity skips the runtime's
/// security stack walk on each call.
/// </summary>
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial uint strlen(sbyte* str);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial void* memmove(void* destination, void* source, uint count);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial void delete(void* block);
/// <summary>
/// Raw allocator behind every Buy* and Allocate* helper here; it takes a byte count, so element
/// counts are multiplied by 8, 12 or 16 before the call.
/// </summary>
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial void* @new(uint size);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial int rand();
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void __CxxUnregisterExceptionObject(void* exceptionObject, int result);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern int __CxxQueryExceptionSize();
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern int __CxxDetectRethrow(void* exceptionPointers);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern int __CxxExceptionFilter(void* exceptionPointers, void* type, int adjectives, void* buffer);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial void ThrowStringLengthError(std._String_base* stringBase);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial void ThrowStringRangeError(std._String_base* stringBase);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void DestroyException(exception* self);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void DeleteObject(void* block);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern exception* ConstructException(exception* self, exception* other);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial exception* ConstructException(exception* self);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void InvalidParameterNoInfo();
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void Terminate();
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void ThrowBadAlloc();
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void Unexpected();
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void DestroyLockit(std._Lockit* self);
/// <summary>
/// Builds a lock of the given type in caller-supplied storage; DestroyLockit is its matching
/// teardown.
/// </summary>
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern std._Lockit* ConstructLockit(std._Lockit* self, int lockType);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial CL_ClanApplication* ConstructClanApplication(CL_ClanApplication* self);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial void DestroyClanApplication(CL_ClanApplication* self);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial void DestroySocket(CL_Socket* self);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial void WriteBool(CL_OutputSource* self, bool value);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial void WriteChar(CL_OutputSource* self, sbyte value);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial CL_Socket* AcceptConnection(CL_Socket* self, CL_Socket* result);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial void Listen(CL_Socket* self, int backlog);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial CL_IPAddress* ConstructIPAddress(CL_IPAddress* self, std.String* port);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial void BindSocket(CL_Socket* self, CL_IPAddress* address);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial CL_Socket* ConstructSocket(CL_Socket* self, int type, int protocol);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial CL_SetupNetwork* ConstructSetupNetwork(CL_SetupNetwork* self, bool registerResources);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial CL_SetupCore* ConstructSetupCore(CL_SetupCore* self, bool registerResources);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial void DestroyConsoleWindow(CL_ConsoleWindow* self);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static partial CL_ConsoleWindow* ConstructConsoleWindow(CL_ConsoleWindow* self, std.String* title, int width, int height);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void ClearStreamState(std.ios_base* self, int state, bool reraise);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void LockMutex(std._Mutex* self);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void UnlockMutex(std._Mutex* self);
/// <summary>
/// The native result is a single byte, so the return is marshalled as U1 rather than the default
/// four-byte boolean.
/// </summary>
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
[return: MarshalAs(UnmanagedType.U1)]
public static extern bool UncaughtException();
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void ConnectSlot(CL_Slot_Generic* self, CL_Signal* signal);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void DisconnectSlot(CL_Slot_Generic* self, CL_Signal* signal);
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern void NativeCleanup();
[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
[SuppressUnmanagedCodeSecurity]
public static extern uint _WinMainCRTStartup();
/// <summary>
/// A Position is two ints, row at offset 0 and column at offset 4, 8 bytes in all, which is why
/// position arrays step and shift by 8.
/// </summary>
public static unsafe Position* ConstructPosition(Position* self, int r, int c) {
*(int*)self = r;
*(int*)((byte*)self + 4) = c;
return self;
}
public static unsafe void CharTraitsAssign(sbyte* _Left, sbyte* _Right) {
*_Left = *_Right;
}
/// <summary>
/// The length comes from strlen, so it counts bytes up to the first zero byte and leaves out the
/// terminator.
/// </summary>
public static unsafe uint CharTraitsLength(sbyte* _First) {
return strlen(_First);
}
/// <summary>
/// memmove is used rather than a plain copy, so overlapping source and destination ranges still
/// come out right.
/// </summary>
public static unsafe sbyte* CharTraitsMove(sbyte* _First1, sbyte* _First2, uint _Count) {
return (sbyte*)memmove(_First1, _First2, _Count);
}
/// <summary>
/// Placement form: nothing is allocated, and the given address comes back unchanged so an object
/// can be built in existing storage.
/// </summary>
public static unsafe void* @new(uint size, void* _Where) {
return _Where;
}
public static unsafe std.d* CopyAllocator(std.d* self, std.d* other) {
return self;
}
/// <summary>
/// The message string sits at offset 12 inside the logic_error object; StringCStr picks its inline
/// or heap buffer.
/// </summary>
public static unsafe sbyte* LogicErrorWhat(std.logic_error* self) {
return StringCStr((std.String*)((byte*)self + 12));
}
/// <summary>
/// Checkmate needs the byte at offset 82 to be zero and the side to move, read from offset 84, to
/// be in check. Side 1 uses the flag at offset 80 and any other side the flag at 81, the same
/// choice IsInCheck makes. Example: side 1, byte 82 = 0 and byte 80 = 1 gives true.
/// </summary>
public static unsafe bool IsCheckmate(ChessBoard* board) {
return *((byte*)board + 82) == 0 && ((*(int*)((byte*)board + 84) == 1) ? *((byte*)board + 80) : *((byte*)board + 81)) != 0;
}
/// <summary>
/// Mirror of IsCheckmate: byte 82 must also be zero, but the side to move must not be in check, so
/// the two tests are never true together.
/// </summary>
public static unsafe bool IsStalemate(ChessBoard* board) {
return *((byte*)board + 82) == 0 && ((*(int*)((byte*)board + 84) == 1) ? *((byte*)board + 80) : *((byte*)board + 81)) == 0;
}
/// <summary>
/// True when the int counter at offset 88 has reached 50 or when IsStalemate holds; a counter of 49
/// alone is not enough.
/// </summary>
public static unsafe bool IsDraw(ChessBoard* board) {
return *(int*)((byte*)board + 88) >= 50 || IsStalemate(board);
}
/// <summary>
/// Rows and columns are valid from 0 to 7 inclusive; only the two numbers are tested, and the board
/// memory is not read.
/// </summary>
public static unsafe bool IsOnBoard(ChessBoard* board, int row, int col) {
return row >= 0 && row < 8 && col >= 0 && col < 8;
}
/// <summary>
/// Same bounds as the row/column overload, with the row read from offset 0 and the column from
/// offset 4 of the Position.
/// </summary>
public static unsafe bool IsOnBoard(ChessBoard* board, Position* pos) {
int r;
int c = *(int*)((byte*)pos + 4);
r = *(int*)pos;
return r >= 0 && r < 8 && c >= 0 && c < 8;
}
/// <summary>
/// Off-board squares report false, not true, because the bounds test runs first and stops before
/// memory is read. Example: row 2, col 3 reads the byte at offset 19 and is empty when that byte is
/// 0.
/// </summary>
public static unsafe bool IsEmpty(ChessBoard* board, int row, int col) {
return row >= 0 && row < 8 && col >= 0 && col < 8 && *((sbyte*)board + row * 8 + col) == 0;
}
public static unsafe bool IsEmpty(ChessBoard* board, Position* pos) {
return IsEmpty(board, *(int*)pos, *(int*)((byte*)pos + 4));
}
/// <summary>
/// Empty squares never match, because sameSide multiplies the side by the piece value and zero is
/// not positive. Off-board coordinates short-circuit to false before the board is read.
/// </summary>
public static unsafe bool HasPieceOfSide(ChessBoard* board, int row, int col, int side) {
return row >= 0 && row < 8 && col >= 0 && col < 8 && sameSide(side, *((sbyte*)board + row * 8 + col));
}
public static unsafe bool HasPieceOfSide(ChessBoard* board, Position* pos, int side) {
return HasPieceOfSide(board, *(int*)pos, *(int*)((byte*)pos + 4), side);
}
/// <summary>
/// Off-board coordinates yield 0 and so count as no piece; otherwise the square's byte is tested
/// for nonzero.
/// </summary>
public static unsafe bool HasPiece(ChessBoard* board, Position* pos) {
int r;
int c = *(int*)((byte*)pos + 4);
r = *(int*)pos;
return ((r >= 0 && r < 8 && c >= 0 && c < 8) ? *((sbyte*)board + r * 8 + c) : 0) != 0;
}
public static unsafe bool HasPiece(ChessBoard* board, int row, int col) {
return ((row >= 0 && row < 8 && col >= 0 && col < 8) ? *((sbyte*)board + row * 8 + col) : 0) != 0;
}
/// <summary>
/// A Move holds its from Position at offset 0 and its to Position at offset 8; both go to the
/// four-argument MakeMove with true as the last argument.
/// </summary>
public static unsafe void MakeMove(ChessBoard* board, Move* move) {
MakeMove(board, (Position*)move, (Position*)((byte*)move + 8), true);
}
/// <summary>
/// Returns 0 for off-board squares, the same value as an empty square, so the result alone cannot
/// tell the two apart. Positive values are white pieces and negative ones black, as isWhite and
/// isBlack test.
/// </summary>
public static unsafe sbyte GetPiece(ChessBoard* board, int row, int col) {
return (row >= 0 && row < 8 && col >= 0 && col < 8) ? *((sbyte*)board + row * 8 + col) : (sbyte)0;
}
public static unsafe sbyte GetPiece(ChessBoard* board, Position* pos) {
int r;
int c = *(int*)((byte*)pos + 4);
r = *(int*)pos;
return (r >= 0 && r < 8 && c >= 0 && c < 8) ? *((sbyte*)board + r * 8 + c) : (sbyte)0;
}
/// <summary>
/// The side whose moves are generated is the int at offset 84, the same field the checkmate and
/// stalemate tests read as the side to move.
/// </summary>
public static unsafe void GenerateMoves(ChessBoard* board, std.MoveVector* moves) {
GenerateMoves(board, *(int*)((byte*)board + 84), moves);
}
/// <summary>
/// Only side 1 selects the flag at offset 80; every other value, including 0, selects the flag at
/// offset 81.
/// </summary>
public static unsafe bool IsInCheck(ChessBoard* board, int side) {
return ((side == 1) ? *((byte*)board + 80) : *((byte*)board + 81)) != 0;
}
/// <summary>
/// Stores the board pointer, the position pointer and the side as three consecutive 4-byte fields
/// at offsets 0, 4 and 8, each pointer held as an int.
/// </summary>
public static unsafe check_checker* ConstructCheckChecker(check_checker* self, ChessBoard* b, Position* s, int sid) {
*(int*)self = (int)b;
*(int*)((byte*)self + 4) = (int)s;
*(int*)((byte*)self + 8) = sid;
return self;
}
/// <summary>
/// The piece's position vector sits at offset 4 of the object. Its buffer is freed only when the
/// first pointer is nonzero, and then first, last and end are cleared, so a second call finds
/// nothing to free.
/// </summary>
public static unsafe void DestroyBishopMoves(BishopMoves* self) {
std.PositionVector* moves = (std.PositionVector*)((byte*)self + 4);
uint first = *(uint*)((byte*)moves + 4);
if (first != 0) {
delete((void*)first);
}
*(int*)((byte*)moves + 4) = 0;
*(int*)((byte*)moves + 8) = 0;
*(int*)((byte*)moves + 12) = 0;
}
/// <summary>
/// Same teardown as DestroyBishopMoves, applied to the position vector at offset 4 of a
/// DirectionalMoves.
/// </summary>
public static unsafe void DestroyDirectionalMoves(DirectionalMoves* self) {
std.PositionVector* moves = (std.PositionVector*)((byte*)self + 4);
uint first = *(uint*)((byte*)moves + 4);
if (first != 0) {
delete((void*)first);
}
*(int*)((byte*)moves + 4) = 0;
*(int*)((byte*)moves + 8) = 0;
*(int*)((byte*)moves + 12) = 0;
}
/// <summary>
/// Same teardown for the vector at offset 4 of a RookMoves.
/// </summary>
public static unsafe void DestroyRookMoves(RookMoves* self) {
std.PositionVector* moves = (std.PositionVector*)((byte*)self + 4);
uint first = *(uint*)((byte*)moves + 4);
if (first != 0) {
delete((void*)first);
}
*(int*)((byte*)moves + 4) = 0;
*(int*)((byte*)moves + 8) = 0;
*(int*)((byte*)moves + 12) = 0;
}
/// <summary>
/// Same teardown for the vector at offset 4 of a QueenMoves.
/// </summary>
public static unsafe void DestroyQueenMoves(QueenMoves* self) {
std.PositionVector* moves = (std.PositionVector*)((byte*)self + 4);
uint first = *(uint*)((byte*)moves + 4);
if (first != 0) {
delete((void*)first);
}
*(int*)((byte*)moves + 4) = 0;
*(int*)((byte*)moves + 8) = 0;
*(int*)((byte*)moves + 12) = 0;
}
/// <summary>
/// Same teardown for the vector at offset 4 of a KingMoves.
/// </summary>
public static unsafe void DestroyKingMoves(KingMoves* self) {
std.PositionVector* moves = (std.PositionVector*)((byte*)self + 4);
uint first = *(uint*)((byte*)moves + 4);
if (first != 0) {
delete((void*)first);
}
*(int*)((byte*)moves + 4) = 0;
*(int*)((byte*)moves + 8) = 0;
*(int*)((byte*)moves + 12) = 0;
}
/// <summary>
/// The target is first set to an empty inline string (capacity 15, size 0, zero byte at offset 4)
/// so AssignString starts from a valid state; then _Right is copied from position 0 with the
/// largest possible count.
/// </summary>
public static unsafe std.String* ConstructString(std.String* self, std.String* _Right) {
*(int*)((byte*)self + 24) = 15;
*(int*)((byte*)self + 20) = 0;
*((sbyte*)self + 4) = 0;
AssignString(self, _Right, 0u, uint.MaxValue);
return self;
}
/// <summary>
/// A capacity of 16 or more means offset 4 holds a heap pointer that must be freed; below that the
/// characters live inline and nothing is freed. Either way the string ends as empty inline storage
/// with capacity 15.
/// </summary>
public static unsafe void TidyString(std.String* self) {
if (16 <= *(uint*)((byte*)self + 24)) {
delete((void*)*(int*)((byte*)self + 4));
}
*(int*)((byte*)self + 24) = 15;
*(int*)((byte*)self + 20) = 0;
*((sbyte*)self + 4) = 0;
}
/// <summary>
/// A vector is three pointers: first at offset 4, last at offset 8 and end of capacity at offset
/// 12. All three zero means no storage and size 0.
/// </summary>
public static unsafe std.PositionVector* ConstructPositionVector(std.PositionVector* self) {
*(int*)((byte*)self + 4) = 0;
*(int*)((byte*)self + 8) = 0;
*(int*)((byte*)self + 12) = 0;
return self;
}
/// <summary>
/// Frees the element buffer only if one exists, then zeroes all three pointers, so destroying a
/// never-allocated vector frees nothing.
/// </summary>
public static unsafe void DestroyPositionVector(std.PositionVector* self) {
uint first = *(uint*)((byte*)self + 4);
if (first != 0) {
delete((void*)first);
}
*(int*)((byte*)self + 4) = 0;
*(int*)((byte*)self + 8) = 0;
*(int*)((byte*)self + 12) = 0;
}
/// <summary>
/// Begin is the first pointer at offset 4, which is 0 for a vector that never allocated.
/// </summary>
public static unsafe std.PositionVector.iterator* PositionVectorBegin(std.PositionVector* self, std.PositionVector.iterator* result) {
*(int*)result = *(int*)((byte*)self + 4);
return result;
}
/// <summary>
/// End is the last pointer at offset 8, one element past the final Position.
/// </summary>
public static unsafe std.PositionVector.iterator* PositionVectorEnd(std.PositionVector* self, std.PositionVector.iterator* result) {
*(int*)result = *(int*)((byte*)self + 8);
return result;
}
/// <summary>
/// The size is the byte span from first to last shifted right by 3, since each Position is 8 bytes.
/// Example: first at 1000 and last at 1040 gives 40 &gt;&gt; 3 = 5. A null first returns 0 without
/// reading last.
/// </summary>
public static unsafe uint PositionVectorSize(std.PositionVector* self) {
uint first = *(uint*)((byte*)self + 4);
return (uint)((first == 0) ? 0 : *(int*)((byte*)self + 8) - (int)first >> 3);
}
/// <summary>
/// Uses the same span formula as PositionVectorSize and compares the result with 0.
/// </summary>
public static unsafe bool PositionVectorEmpty(std.PositionVector* self) {
uint first = *(uint*)((byte*)self + 4);
return ((first == 0) ? 0 : *(int*)((byte*)self + 8) - (int)first >> 3) == 0;
}
public static unsafe void TidyPositionVector(std.PositionVector* self) {
uint first = *(uint*)((byte*)self + 4);
if (first != 0) {
delete((void*)first);
}
*(int*)((byte*)self + 4) = 0;
*(int*)((byte*)self + 8) = 0;
*(int*)((byte*)self + 12) = 0;
}
/// <summary>
/// Move vectors use the same three-pointer layout as position vectors, with 16-byte elements.
/// </summary>
public static unsafe std.MoveVector* ConstructMoveVector(std.MoveVector* self) {
*(int*)((byte*)self + 4) = 0;
*(int*)((byte*)self + 8) = 0;
*(int*)((byte*)self + 12) = 0;
return self;
}
public static unsafe void DestroyMoveVector(std.MoveVector* self) {
uint first = *(uint*)((byte*)self + 4);
if (first != 0) {
delete((void*)first);
}
*(int*)((byte*)self + 4) = 0;
*(int*)((byte*)self + 8) = 0;
*(int*)((byte*)self + 12) = 0;
}
/// <summary>
/// The element count is (last - first) &gt;&gt; 4 because a Move is 16 bytes; a span from 1000 to
/// 1064 gives 4.
/// </summary>
public static unsafe uint MoveVectorSize(std.MoveVector* self) {
uint first = *(uint*)((byte*)self + 4);
return (uint)((first == 0) ? 0 : *(int*)((byte*)self + 8) - (int)first >> 4);
}
/// <summary>
/// The capacity at offset 24 decides where the characters live: 16 or more means a heap pointer
/// stored at offset 4, and less means the inline buffer starting at offset 4.
/// </summary>
public static unsafe sbyte* StringCStr(std.String* self) {
return (sbyte*)((16 <= *(uint*)((byte*)self + 24)) ? (byte*)*(int*)((byte*)self + 4) : (byte*)self + 4);
}
public static unsafe std.StringVal* ConstructStringVal(std.StringVal* self, std.CharAllocator* _Al) {
return self;
}
public static unsafe std.CharAllocator* ConstructCharAllocator(std.CharAllocator* self, std.CharAllocator* other) {
return self;
}
/// <summary>
/// Resets the vector to empty and then, for a nonzero capacity, allocates room for that many
/// Positions, with first and last at the start of the new block and end just after it. A zero
/// capacity returns false and leaves all three pointers null.
/// </summary>
public static unsafe bool BuyPositionVector(std.PositionVector* self, uint _Capacity) {
*(int*)((byte*)self + 4) = 0;
*(int*)((byte*)self + 8) = 0;
*(int*)((byte*)self + 12) = 0;
if (_Capacity == 0) {
return false;
}
// Counts above 536870911 would overflow the 32-bit byte count once multiplied by 8 (536870911 * 8
// = 4294967288), so ThrowPositionVectorLengthError is called before the multiplication.
if (536870911 < _Capacity) {
ThrowPositionVectorLengthError(self);
}
// Example: a capacity of 3 becomes 24 bytes, so end is set to the block start plus 24 while last
// still equals first.
uint byteCount = _Capacity * 8;
int storage = (int)@new(byteCount);
*(int*)((byte*)self + 4) = storage;
*(int*)((byte*)self + 8) = storage;
*(int*)((byte*)self + 12) = (int)byteCount + storage;
return true;
}
/// <summary>
/// Empty body: destroying a range of Positions runs no code, and the buffer is released only by the
/// vector's own teardown.
/// </summary>
public static unsafe void DestroyPositionRange(std.PositionVector* self, Position* _First, Position* _Last) {
}
public static unsafe void ReleasePositionVector(std.PositionVector* self) {
uint first = *(uint*)((byte*)self + 4);
if (first != 0) {
delete((void*)first);
}
*(int*)((byte*)self + 4) = 0;
*(int*)((byte*)self + 8) = 0;
*(int*)((byte*)self + 12) = 0;
}
public static unsafe std.PositionVectorVal* ConstructPositionVectorVal(std.PositionVectorVal* self, std.PositionAllocator* _Al) {
return self;
}
public static unsafe std.PositionAllocator* ConstructPositionAllocator(std.PositionAllocator* self) {
return self;
}
/// <summary>
/// Capacity counts whole Moves between first and the end pointer at offset 12; a 48-byte block
/// holds 3.
/// </summary>
public static unsafe uint MoveVectorCapacity(std.MoveVector* self) {
uint first = *(uint*)((byte*)self + 4);
return (uint)((first == 0) ? 0 : *(int*)((byte*)self + 12) - (int)first >> 4);
}
public static unsafe std.MoveVector.iterator* MoveVectorEnd(std.MoveVector* self, std.MoveVector.iterator* result) {
*(int*)result = *(int*)((byte*)self + 8);
return result;
}
/// <summary>
/// Same reset-then-allocate order as BuyPositionVector, for 16-byte Moves; a zero capacity returns
/// false with all pointers null.
/// </summary>
public static unsafe bool BuyMoveVector(std.MoveVector* self, uint _Capacity) {
*(int*)((byte*)self + 4) = 0;
*(int*)((byte*)self + 8) = 0;
*(int*)((byte*)self + 12) = 0;
if (_Capacity == 0) {
return false;
}
// Counts above 268435455 would overflow the 32-bit byte count once multiplied by 16 (268435455 *
// 16 = 4294967280), so ThrowMoveVectorLengthError is called before the multiplication.
if (268435455 < _Capacity) {
ThrowMoveVectorLengthError(self);
}
// Example: 4 moves become 64 bytes, and end is placed 64 bytes past storage.
uint byteCount = _Capacity * 16;
int storage = (int)@new(byteCount);
*(int*)((byte*)self + 4) = storage;
*(int*)((byte*)self + 8) = storage;
*(int*)((byte*)self + 12) = (int)byteCount + storage;
return true;
}
public static unsafe void TidyMoveVector(std.MoveVector* self) {
uint first = *(uint*)((byte*)self + 4);
if (first != 0) {
delete((void*)first);
}
*(int*)((byte*)self + 4) = 0;
*(int*)((byte*)self + 8) = 0;
*(int*)((byte*)self + 12) = 0;
}
/// <summary>
/// Fills _Count moves from _Ptr with copies of _Val, passing the vector itself as the allocator,
/// and returns the address just past the filled range; 3 moves from _Ptr returns _Ptr + 48.
/// </summary>
public static unsafe Move* FillMoves(std.MoveVector* self, Move* _Ptr, uint _Count, Move* _Val) {
std._Nonscalar_ptr_iterator_tag tag;
UninitializedFillMoves(_Ptr, _Count, _Val, (std.MoveAllocator*)self, tag);
return (Move*)((byte*)_Ptr + _Count * 16);
}
public static unsafe std.MoveVectorVal* ConstructMoveVectorVal(std.MoveVectorVal* self, std.MoveAllocator* _Al) {
return self;
}
public static unsafe std.MoveAllocator* ConstructMoveAllocator(std.MoveAllocator* self) {
return self;
}
public static unsafe std.PositionVector.iterator* ConstructPositionIterator(std.PositionVector.iterator* self, Position* _Ptr) {
*(int*)self = (int)_Ptr;
return self;
}
public static unsafe Position* PositionIteratorValue(std.PositionVector.iterator* self) {
return (Position*)*(int*)self;
}
/// <summary>
/// An iterator is a single 4-byte address, so comparing iterators compares those addresses.
/// </summary>
public static unsafe bool PositionIteratorNotEqual(std.PositionVector.const_iterator* self, std.PositionVector.const_iterator* _Right) {
return *(int*)self != *(int*)_Right;
}
/// <summary>
/// The size is stored at offset 20 and does not count the terminating zero.
/// </summary>
public static unsafe uint StringSize(std.String* self) {
return *(uint*)((byte*)self + 20);
}
public static unsafe sbyte* StringData(std.String* self) {
return (sbyte*)((16 <= *(uint*)((byte*)self + 24)) ? (byte*)*(int*)((byte*)self + 4) : (byte*)self + 4);
}
public static unsafe void DeallocateChars(std.CharAllocator* self, sbyte* _Ptr, uint count) {
delete((void*)_Ptr);
}
/// <summary>
/// Matches the limit BuyPositionVector checks before it multiplies by 8.
/// </summary>
public static unsafe uint PositionVectorMaxSize(std.PositionVector* self) {
return 536870911;
}
public static unsafe std.PositionAllocator* ConstructPositionAllocator(std.PositionAllocator* self, std.PositionAllocator* other) {
return self;
}
/// <summary>
/// The count is not used; the whole block goes back through delete.
/// </summary>
public static unsafe void DeallocatePositions(std.PositionAllocator* self, Position* _Ptr, uint count) {
delete(_Ptr);
}
/// <summary>
/// Allocates _Count * 8 bytes, one Position per 8 bytes.
/// </summary>
public static unsafe Position* AllocatePositions(std.PositionAllocator* self, uint _Count) {
return (Position*)@new(_Count * 8);
}
public static unsafe std.MoveVector.iterator* MoveVectorBegin(std.MoveVector* self, std.MoveVector.iterator* result) {
*(int*)result = *(int*)((byte*)self + 4);
return result;
}
public static unsafe uint MoveVectorMaxSize(std.MoveVector* self) {
return 268435455;
}
public static unsafe void DestroyMoveRange(std.MoveVector* self, Move* _First, Move* _Last) {
}
public static unsafe std.MoveAllocator* ConstructMoveAllocator(std.MoveAllocator* self, std.MoveAllocator* other) {
return self;
}
public static unsafe void DeallocateMoves(std.MoveAllocator* self, Move* _Ptr, uint count) {
delete(_Ptr);
}
public static unsafe Move* AllocateMoves(std.MoveAllocator* self, uint _Count) {
return (Move*)@new(_Count * 16);
}
/// <summary>
/// Moves by whole elements: an offset of -2 subtracts 16 bytes from the stored address.
/// </summary>
public static unsafe std.PositionVector.iterator* AdvancePositionIterator(std.PositionVector.iterator* self, int _Off) {
*(int*)self += _Off * 8;
return self;
}
public static unsafe std.PositionVector.const_iterator* ConstructPositionIterator(std.PositionVector.const_iterator* self, Position* _Ptr) {
*(int*)self = (int)_Ptr;
return self;
}
public static unsafe Position* PositionIteratorValue(std.PositionVector.const_iterator* self) {
return (Position*)*(int*)self;
}
public static unsafe bool PositionIteratorEqual(std.PositionVector.const_iterator* self, std.PositionVector.const_iterator* _Right) {
return *(int*)self == *(int*)_Right;
}
public static unsafe std.MoveVector.iterator* ConstructMoveIterator(std.MoveVector.iterator* self, Move* _Ptr) {
*(int*)self = (int)_Ptr;
return self;
}
/// <summary>
/// Same empty-then-assign order as the copying constructor; the length passed on is strlen of _Ptr,
/// so the terminator is not counted.
/// </summary>
public static unsafe std.String* ConstructString(std.String* self, sbyte* _Ptr) {
*(int*)((byte*)self + 24) = 15;
*(int*)((byte*)self + 20) = 0;
*((sbyte*)self + 4) = 0;
AssignString(self, _Ptr, strlen(_Ptr));
return self;
}
public static unsafe uint StringMaxSize(std.String* self) {
return 4294967294;
}
public static unsafe uint PositionAllocatorMaxSize(std.PositionAllocator* self) {
return 536870911;
}
public static unsafe uint MoveAllocatorMaxSize(std.MoveAllocator* self) {
return 268435455;
}
/// <summary>
/// An offset of 3 adds 48 bytes, one 16-byte Move per step.
/// </summary>
public static unsafe std.MoveVector.iterator* AdvanceMoveIterator(std.MoveVector.iterator* self, int _Off) {
*(int*)self += _Off * 16;
return self;
}
public static unsafe std.MoveVector.const_iterator* ConstructMoveIterator(std.MoveVector.const_iterator* self, Move* _Ptr) {
*(int*)self = (int)_Ptr;
return self;
}
/// <summary>
/// The element difference is the byte gap shifted right by 4, so 1064 - 1000 = 64 gives 4; the
/// shift is arithmetic, so a negative gap stays negative.
/// </summary>
public static unsafe int MoveIteratorDifference(std.MoveVector.const_iterator* self, std.MoveVector.const_iterator* _Right) {
return *(int*)self - *(int*)_Right >> 4;
}
/// <summary>
/// The length passed on is strlen of _Ptr.
/// </summary>
public static unsafe std.String* AssignString(std.String* self, sbyte* _Ptr) {
return AssignString(self, _Ptr, strlen(_Ptr));
}
public static unsafe std.CharAllocator* ConstructCharAllocator(std.CharAllocator* self) {
return self;
}
public static unsafe sbyte* AllocateChars(std.CharAllocator* self, uint _Count) {
return (sbyte*)@new(_Count);
}
public static unsafe uint CharAllocatorMaxSize(std.CharAllocator* self) {
return uint.MaxValue;
}
/// <summary>
/// Tells whether _Ptr points inside the string's current characters, that is data &lt;= _Ptr &lt;
/// data + size, with addresses compared as unsigned 32-bit values. Example: data at 2000 with size
/// 5 puts 2004 inside and 2005 outside.
/// </summary>
public static unsafe bool StringContains(std.String* self, sbyte* _Ptr) {
byte* data;
uint capacity = *(uint*)((byte*)self + 24);
if (16 <= capacity) {
data = (byte*)*(int*)((byte*)self + 4);
} else {
data = (byte*)self + 4;
}
// An address below data is outside; the inner test then rejects addresses at or past data + size.
if (!((uint)_Ptr < (uint)data)) {
if (!((uint)(*(int*)((byte*)self + 20) + (int)data) <= (uint)_Ptr)) {
return true;
}
}
return false;
}
/// <summary>
/// Forwards to the tagged overload; the default tag only selects which overload runs.
/// </summary>
public static unsafe Position* CopyPositions(Position* _First, Position* _Last, Position* _Dest) {
std._Nonscalar_ptr_iterator_tag tag;
return CopyPositions(_First, _Last, _Dest, tag);
}
/// <summary>
/// Empty body: destroying a range of Positions runs no code.
/// </summary>
public static unsafe void DestroyPositions(Position* _First, Position* _Last, std.PositionAllocator* _Al) {
}
public static unsafe void UninitializedFillMoves(Move* _First, uint _Count, Move* _Val, std.MoveAllocator* _Al) {
std._Nonscalar_ptr_iterator_tag tag;
UninitializedFillMoves(_First, _Count, _Val, _Al, tag);
}
/// <summary>
/// The hint is not read; the allocation is _Count * 8 bytes.
/// </summary>
public static unsafe Position* AllocatePositions(uint _Count, Position* hint) {
return (Position*)@new(_Count * 8);
}
public static unsafe void DestroyMoves(Move* _First, Move* _Last, std.MoveAllocator* _Al) {
}
public static unsafe Move* CopyMovesInto(std.MoveVector* self, Move* _First, Move* _Last, Move* _Ptr) {
std._Nonscalar_ptr_iterator_tag tag;
return UninitializedCopyMoves(_First, _Last, _Ptr, (std.MoveAllocator*)self, tag);
}
public static unsafe Move* CopyMoves(Move* _First, Move* _Last, Move* _Dest) {
std._Nonscalar_ptr_iterator_tag tag;
return CopyMoves(_First, _Last, _Dest, tag);
}
/// <summary>
/// The hint is not read; the allocation is _Count * 16 bytes.
/// </summary>
public static unsafe Move* AllocateMoves(uint _Count, Move* hint) {
return (Move*)@new(_Count * 16);
}
public static unsafe sbyte* AllocateChars(uint _Count, sbyte* hint) {
return (sbyte*)@new(_Count);
}
/// <summary>
/// Steps to the next Position by adding 8 bytes to the stored address.
/// </summary>
public static unsafe std.PositionVector.iterator* IncrementPositionIterator(std.PositionVector.iterator* self) {
*(int*)self += 8;
return self;
}
/// <summary>
/// Returns a tag used only to pick overloads; its contents are never read here.
/// </summary>
public static unsafe std._Nonscalar_ptr_iterator_tag PositionPointerCategory(Position** first, Position** last) {
std._Nonscalar_ptr_iterator_tag category;
return category;
}
public static unsafe void DestroyPositions(Position* _First, Position* _Last, std.PositionAllocator* _Al, std._Nonscalar_ptr_iterator_tag category) {
}
public static unsafe std._Nonscalar_ptr_iterator_tag MovePointerCategory(Move** first, Move** last) {
std._Nonscalar_ptr_iterator_tag category;
return category;
}
public static unsafe void DestroyMoves(Move* _First, Move* _Last, std.MoveAllocator* _Al, std._Nonscalar_ptr_iterator_tag category) {
}
public static unsafe Move* UninitializedCopyMoves(Move* _First, Move* _Last, Move* _Dest, std.MoveAllocator* _Al) {
std._Nonscalar_ptr_iterator_tag tag;
return UninitializedCopyMoves(_First, _Last, _Dest, _Al, tag);
}
public static unsafe void DestroyPosition(std.PositionAllocator* self, Position* _Ptr) {
}
public static unsafe void DestroyMove(std.MoveAllocator* self, Move* _Ptr) {
}
public static unsafe void DestroyPosition(Position* _Ptr) {
}
public static unsafe void DestroyMove(Move* _Ptr) {
}
/// <summary>
/// Two values are on the same side only when their product is positive: 1 and 5 match, 1 and -5 do
/// not, and 0, an empty square, matches nothing.
/// </summary>
public static bool sameSide(int a, int b) {
return (a * b > 0);
}
public static bool isWhite(sbyte p) {
return (p > 0);
}
public static bool isBlack(sbyte p) {
return (p < 0);
}
/// <summary>
/// Sides are 1 and -1, so negation swaps them.
/// </summary>
public static int Opponent(int s) {
return -s;
}
/// <summary>
/// Zero maps to -1 along with the negative pieces, so an empty square reports the same side as a
/// black piece; only positive values give 1.
/// </summary>
public static int SideOf(sbyte p) {
int side = 1;
if (p <= 0) {
return -side;
}
return side;
}
/// <summary>
/// Compares the absolute value, so a type matches both colours: -3 and 3 both match type 3.
/// </summary>
public static bool IsPieceType(sbyte p, int t) {
return System.Math.Abs((int)p) == t;
}
/// <summary>
/// Adds row to row and column to column into result. The column sum is taken into a local before
/// result is written, so the sums stay correct when result is the same object as self or o.
/// </summary>
public static unsafe Position* AddPositions(Position* self, Position* result, Position* o) {
int col = *(int*)((byte*)o + 4) + *(int*)((byte*)self + 4);
*(int*)result = *(int*)o + *(int*)self;
*(int*)((byte*)result + 4) = col;
return result;
}
/// <summary>
/// Equal only when both the row and the column match.
/// </summary>
public static unsafe bool PositionsEqual(Position* self, Position* o) {
return *(int*)self == *(int*)o && *(int*)((byte*)self + 4) == *(int*)((byte*)o + 4);
}
/// <summary>
/// The capacity is the span from first to the end pointer at offset 12, divided by 8.
/// </summary>
public static unsafe uint PositionVectorCapacity(std.PositionVector* self) {
uint first = *(uint*)((byte*)self + 4);
return (uint)((first == 0) ? 0 : *(int*)((byte*)self + 12) - (int)first >> 3);
}
public static unsafe std.PositionVector.const_iterator* PositionVectorBegin(std.PositionVector* self, std.PositionVector.const_iterator* result) {
*(int*)result = *(int*)((byte*)self + 4);
return result;
}
/// <summary>
/// Fills _Count Positions with _Val and returns _Ptr + _Count * 8; a count of 2 returns 16 bytes
/// past _Ptr.
/// </summary>
public static unsafe Position* FillPositions(std.PositionVector* self, Position* _Ptr, uint _Count, Position* _Val) {
std._Nonscalar_ptr_iterator_tag tag;
UninitializedFillPositions(_Ptr, _Count, _Val, (std.PositionAllocator*)self, tag);
return (Position*)((byte*)_Ptr + _Count * 8);
}
public static unsafe std.PositionVector.const_iterator* AdvancePositionIterator(std.PositionVector.const_iterator* self, int _Off) {
*(int*)self += _Off * 8;
return self;
}
/// <summary>
/// The byte gap shifted right by 3; 1024 - 1000 gives 3.
/// </summary>
public static unsafe int PositionIteratorDifference(std.PositionVector.const_iterator* self, std.PositionVector.const_iterator* _Right) {
return *(int*)self - *(int*)_Right >> 3;
}
public static unsafe void UninitializedFillPositions(Position* _First, uint _Count, Position* _Val, std.PositionAllocator* _Al) {
std._Nonscalar_ptr_iterator_tag tag;
UninitializedFillPositions(_First, _Count, _Val, _Al, tag);
}
public static unsafe Position* CopyPositionsInto(std.PositionVector* self, Position* _First, Position* _Last, Position* _Ptr) {
std._Nonscalar_ptr_iterator_tag tag;
return UninitializedCopyPositions(_First, _Last, _Ptr, (std.PositionAllocator*)self, tag);
}
public static unsafe Position* MovePositions(Position* _First, Position* _Last, Position* _Dest) {
std._Nonscalar_ptr_iterator_tag tag;
return MovePositions(_First, _Last, _Dest, tag);
}
public static unsafe Position* UninitializedCopyPositions(Position* _First, Position* _Last, Position* _Dest, std.PositionAllocator* _Al) {
std._Nonscalar_ptr_iterator_tag tag;
return UninitializedCopyPositions(_First, _Last, _Dest, _Al, tag);
}
public static unsafe void delete(void* block, void* where) {
}
/// <summary>
/// Takes over the pointer held by _Right and clears _Right's copy, so only self holds it
/// afterwards.
/// </summary>
public static unsafe std._Timevec* ConstructTimevec(std._Timevec* self, std._Timevec* _Right) {
*(int*)self = *(int*)_Right;
*(int*)_Right = 0;
return self;
}
/// <summary>
/// Same transfer as ConstructTimevec: self takes _Right's pointer and _Right is cleared, and any
/// pointer self held before is overwritten.
/// </summary>
public static unsafe std._Timevec* AssignTimevec(std._Timevec* self, std._Timevec* _Right) {
*(int*)self = *(int*)_Right;
*(int*)_Right = 0;
return self;
}
/// <summary>
/// Shares the implementation pointer with _Right and raises its reference count, so both locales
/// hold a counted reference.
/// </summary>
public static unsafe std.locale* ConstructLocale(std.locale* self, std.locale* _Right) {
int implementation = *(int*)_Right;
*(int*)self = implementation;
IncrementLocaleReferences(implementation);
return self;
}
public static unsafe CL_Point* ConstructPoint(CL_Point* self, CL_Point* p) {
*(int*)self = *(int*)p;
*(int*)((byte*)self + 4) = *(int*)((byte*)p + 4);
return self;
}
public static unsafe CL_Pointf* ConstructPoint(CL_Pointf* self, CL_Pointf* p) {
*(float*)self = *(float*)p;
*(float*)((byte*)self + 4) = *(float*)((byte*)p + 4);
return self;
}
public static unsafe CL_Size* ConstructSize(CL_Size* self, CL_Size* s) {
*(int*)self = *(int*)s;
*(int*)((byte*)self + 4) = *(int*)((byte*)s + 4);
return self;
}
public static unsafe CL_Sizef* ConstructSize(CL_Sizef* self, CL_Sizef* s) {
*(float*)self = *(float*)s;
*(float*)((byte*)self + 4) = *(float*)((byte*)s + 4);
return self;
}
public static unsafe CL_Rect* ConstructRect(CL_Rect* self, CL_Rect* rect) {
*(int*)self = *(int*)rect;
*(int*)((byte*)self + 4) = *(int*)((byte*)rect + 4);
*(int*)((byte*)self + 8) = *(int*)((byte*)rect + 8);
*(int*)((byte*)self + 12) = *(int*)((byte*)rect + 12);
return self;
}
public static unsafe CL_Rectf* ConstructRect(CL_Rectf* self, CL_Rectf* rect) {
*(float*)self = *(float*)rect;
*(float*)((byte*)self + 4) = *(float*)((byte*)rect + 4);
*(float*)((byte*)self + 8) = *(float*)((byte*)rect + 8);
*(float*)((byte*)self + 12) = *(float*)((byte*)rect + 12);
return self;
}
/// <summary>
/// Copies eight 4-byte fields, 32 bytes in all, one by one.
/// </summary>
public static unsafe CL_Quad* ConstructQuad(CL_Quad* self, CL_Quad* q) {
*(int*)self = *(int*)q;
*(int*)((byte*)self + 4) = *(int*)((byte*)q + 4);
*(int*)((byte*)self + 8) = *(int*)((byte*)q + 8);
*(int*)((byte*)self + 12) = *(int*)((byte*)q + 12);
*(int*)((byte*)self + 16) = *(int*)((byte*)q + 16);
*(int*)((byte*)self + 20) = *(int*)((byte*)q + 20);
*(int*)((byte*)self + 24) = *(int*)((byte*)q + 24);
*(int*)((byte*)self + 28) = *(int*)((byte*)q + 28);
return self;
}
/// <summary>
/// Combines checkmate with the conditions IsDraw uses, the counter at offset 88 reaching 50 or
/// stalemate; checkmate is tested first.
/// </summary>
public static unsafe bool IsGameOver(ChessBoard* board) {
return IsCheckmate(board) || *(int*)((byte*)board + 88) >= 50 || IsStalemate(board);
}
/// <summary>
/// A ServerApplication is torn down through its CL_ClanApplication part.
/// </summary>
public static unsafe void DestroyServerApplication(ServerApplication* self) {
DestroyClanApplication((CL_ClanApplication*)self);
}
/// <summary>
/// The head at offset 4 is a sentinel node from BuySlotListHead, and the count at offset 8 starts
/// at 0. The sentinel exists even for an empty list, so end is a real node after construction.
/// </summary>
public static unsafe std.SlotList* ConstructSlotList(std.SlotList* self) {
*(int*)((byte*)self + 4) = (int)BuySlotListHead(self);
*(int*)((byte*)self + 8) = 0;
return self;
}
public static unsafe void DestroySlotList(std.SlotList* self) {
// ClearSlotList runs before the sentinel is deleted, because clearing the nodes walks the list from the
// sentinel.
ClearSlotList(self);
delete((void*)*(int*)((byte*)self + 4));
*(int*)((byte*)self + 4) = 0;
}
/// <summary>
/// End is the sentinel node itself, not a null pointer.
/// </summary>
public static unsafe std.SlotList.iterator* SlotListEnd(std.SlotList* self, std.SlotList.iterator* result) {
*(int*)result = *(int*)((byte*)self + 4);
return result;
}
/// <summary>
/// A node holds the next link at offset 0, the previous link at offset 4 and the slot pointer at
/// offset 8, 12 bytes in all; the value's address is the node address plus 8.
/// </summary>
public static unsafe CL_Slot_v0** SlotIteratorValue(std.SlotList.iterator* self) {
return (CL_Slot_v0**)(*(int*)self + 8);
}
public static unsafe bool SlotIteratorEqual(std.SlotList.const_iterator* self, std.SlotList.const_iterator* _Right) {
return *(int*)self == *(int*)_Right;
}
public static unsafe bool SlotIteratorNotEqual(std.SlotList.const_iterator* self, std.SlotList.const_iterator* _Right) {
return *(int*)self != *(int*)_Right;
}
/// <summary>
/// The next link is at offset 0, so the node address is also the address of its next link.
/// </summary>
public static unsafe std.SlotListNodes._Node** NextNode(std.SlotListNodes._Node* _Pnode) {
return (std.SlotListNodes._Node**)_Pnode;
}
/// <summary>
/// The previous link is at offset 4.
/// </summary>
public static unsafe std.SlotListNodes._Node** PrevNode(std.SlotListNodes._Node* _Pnode) {
return (std.SlotListNodes._Node**)((byte*)_Pnode + 4);
}
public static unsafe std.SlotList.const_iterator* SlotListEnd(std.SlotList* self, std.SlotList.const_iterator* result) {
*(int*)result = *(int*)((byte*)self + 4);
return result;
}
/// <summary>
/// Uses the same clear-then-delete order as DestroySlotList and leaves the head pointer zero.
/// </summary>
public static unsafe void TidySlotList(std.SlotList* self) {
ClearSlotList(self);
delete((void*)*(int*)((byte*)self + 4));
*(int*)((byte*)self + 4) = 0;
}
public static unsafe std.bf* ConstructListStorage(std.bf* self, std.SlotAllocator* _Al) {
return self;
}
public static unsafe std.SlotAllocator* ConstructSlotAllocator(std.SlotAllocator* self) {
return self;
}
/// <summary>
/// The count is not used; delete releases the whole block.
/// </summary>
public static unsafe void DeallocateNodes(std.NodeAllocator* self, std.SlotListNodes._Node* _Ptr, uint count) {
delete(_Ptr);
}
public static unsafe void DestroyNode(std.NodeAllocator* self, std.SlotListNodes._Node* _Ptr) {
}
public static unsafe std.SlotList.iterator* ConstructSlotIterator(std.SlotList.iterator* self, std.SlotListNodes._Node* _Pnode) {
*(int*)self = (int)_Pnode;
return self;
}
public static unsafe CL_Slot_v0** SlotIteratorValue(std.SlotList.const_iterator* self) {
return (CL_Slot_v0**)(*(int*)self + 8);
}
public static unsafe std.SlotListNodes._Node* IteratorNode(std.SlotList.const_iterator* self) {
return (std.SlotListNodes._Node*)*(int*)self;
}
public static unsafe CL_Slot_v0** NodeValue(std.SlotListNodes._Node* _Pnode) {
return (CL_Slot_v0**)((byte*)_Pnode + 8);
}
public static unsafe std.bl* ConstructListStorage(std.bl* self, std.SlotAllocator* _Al) {
return self;
}
public static unsafe std.SlotAllocator* ConstructSlotAllocator(std.SlotAllocator* self, std.SlotAllocator* other) {
return self;
}
/// <summary>
/// Each node takes 12 bytes, two links and one slot pointer, so 2 nodes need 24 bytes.
/// </summary>
public static unsafe std.SlotListNodes._Node* AllocateNodes(std.NodeAllocator* self, uint _Count) {
return (std.SlotListNodes._Node*)@new(_Count * 12);
}
/// <summary>
/// Writes the link only when _Ptr is non-null; a null target is skipped without error.
/// </summary>
public static unsafe void ConstructNodePointer(std.NodePointerAllocator* self, std.SlotListNodes._Node** _Ptr, std.SlotListNodes._Node** _Val) {
if (_Ptr != null) {
*(int*)_Ptr = *(int*)_Val;
}
}
public static unsafe void DestroyNodePointer(std.NodePointerAllocator* self, std.SlotListNodes._Node** _Ptr) {
}
public static unsafe std.SlotList.const_iterator* ConstructSlotIterator(std.SlotList.const_iterator* self, std.SlotListNodes._Node* _Pnode) {
*(int*)self = (int)_Pnode;
return self;
}
public static unsafe std.bc* CopyAllocator(std.bc* self, std.bc* other) {
return self;
}
public static unsafe uint SlotListMaxSize(std.SlotList* self) {
return 1073741823;
}
public static unsafe std.SlotListNodes* ConstructListStorage(std.SlotListNodes* self, std.SlotAllocator* _Al) {
return self;
}
/// <summary>
/// Fills a node in place with the next link, the previous link and then the slot pointer copied
/// from *_Myvalarg, at the offsets NextNode, PrevNode and NodeValue read.
/// </summary>
public static unsafe std.SlotListNodes._Node* ConstructNode(std.SlotListNodes._Node* self, std.SlotListNodes._Node* _Nextarg, std.SlotListNodes._Node* _Prevarg, CL_Slot_v0** _Myvalarg) {
*(int*)self = (int)_Nextarg;
*(int*)((byte*)self + 4) = (int)_Prevarg;
*(int*)((byte*)self + 8) = *(int*)_Myvalarg;
return self;
}
public static unsafe uint SlotAllocatorMaxSize(std.SlotAllocator* self) {
return 1073741823;
}
/// <summary>
/// Forwards the range to the overload that takes an input-iterator tag.
/// </summary>
public static unsafe void ConstructSlotsFrom(std.SlotList* self, std.SlotList.const_iterator _First, std.SlotList.const_iterator _Last) {
std.input_iterator_tag tag;
ConstructSlotsFrom(self, _First, _Last, tag);
}
public static unsafe void DestroyNode(std.SlotListNodes._Node* _Ptr) {
}
public static unsafe std.NodePointerAllocator* ConstructNodeAllocator(std.NodePointerAllocator* self, std.SlotAllocator* other) {
return self;
}
public static unsafe std.SlotListNodes._Node* AllocateNodes(uint _Count, std.SlotListNodes._Node* hint) {
return (std.SlotListNodes._Node*)@new(_Count * 12);
}
public static unsafe void ConstructNodePointer(std.SlotListNodes._Node** _Ptr, std.SlotListNodes._Node** _Val) {
if (_Ptr != null) {
*(int*)_Ptr = *(int*)_Val;
}
}
public static unsafe void DestroyNodePointer(std.SlotListNodes._Node** _Ptr) {
}
public static unsafe std.NodeAllocator* ConstructNodeAllocator(std.NodeAllocator* self, std.SlotAllocator* other) {
return self;
}
public static unsafe std.bidirectional_iterator_tag* SlotIteratorCategory(std.bidirectional_iterator_tag* self, std.SlotList.const_iterator* iterator) {
return self;
}
/// <summary>
/// Forwards _Where and the range to the overload that takes a forward-iterator tag.
/// </summary>
public static unsafe void InsertSlots(std.SlotList* self, std.SlotList.iterator _Where, std.SlotList.const_iterator _First, std.SlotList.const_iterator _Last) {
std.forward_iterator_tag tag;
InsertSlots(self, _Where, _First, _Last, tag);
}
}
