internal unsafe partial class Module {
public static unsafe std.String* AssignString(std.String* self, std.String* _Right, uint _Roff, uint _Count) {
uint size = StringSize(_Right);
if (size < _Roff) {
ThrowStringRangeError((std._String_base*)self);
}
if (size - _Roff < _Count) {
_Count = size - _Roff;
}
return AssignChars(self, StringData(_Right) + _Roff, _Count);
}
public static unsafe std.String* AssignString(std.String* self, sbyte* _Ptr, uint _Count) {
// Characters of self are moved within it, from their offset.
if (StringContains(self, _Ptr)) {
return AssignString(self, self, (uint)(_Ptr - StringData(self)), _Count);
}
return AssignChars(self, _Ptr, _Count);
}
public static unsafe std.String* AssignChars(std.String* self, sbyte* _Ptr, uint _Count) {
if (StringMaxSize(self) < _Count) {
ThrowStringLengthError((std._String_base*)self);
}
uint capacity = *(uint*)((byte*)self + 24);
if (capacity < _Count) {
// A new heap buffer, with room for the NUL; _Ptr does not lie in the old one.
sbyte* data = AllocateChars((std.CharAllocator*)self, (_Count | 15) + 1);
if (16 <= capacity) {
DeallocateChars((std.CharAllocator*)self, (sbyte*)*(int*)((byte*)self + 4), capacity + 1);
}
*(int*)((byte*)self + 4) = (int)data;
*(int*)((byte*)self + 24) = (int)(_Count | 15);
}
CharTraitsMove(StringData(self), _Ptr, _Count);
*(int*)((byte*)self + 20) = (int)_Count;
*(StringData(self) + _Count) = (sbyte)0;
return self;
}
public static unsafe void ThrowPositionVectorLengthError(std.PositionVector* self) {
exception e;
ConstructException(&e);
_CxxThrowException(&e, null);
}
public static unsafe void ThrowMoveVectorLengthError(std.MoveVector* self) {
exception e;
ConstructException(&e);
_CxxThrowException(&e, null);
}
// Copies the bytes of [first, last) to dest, which may overlap them, and returns the end of the copy.
public static unsafe byte* CopyRange(void* first, void* last, void* dest) {
uint count = (uint)((byte*)last - (byte*)first);
memmove(dest, first, count);
return (byte*)dest + count;
}
public static unsafe Position* CopyPositions(Position* _First, Position* _Last, Position* _Dest, std._Nonscalar_ptr_iterator_tag tag) {
return (Position*)CopyRange(_First, _Last, _Dest);
}
public static unsafe Move* CopyMoves(Move* _First, Move* _Last, Move* _Dest, std._Nonscalar_ptr_iterator_tag tag) {
return (Move*)CopyRange(_First, _Last, _Dest);
}
public static unsafe Position* MovePositions(Position* _First, Position* _Last, Position* _Dest, std._Nonscalar_ptr_iterator_tag tag) {
return (Position*)CopyRange(_First, _Last, _Dest);
}
public static unsafe Position* UninitializedCopyPositions(Position* _First, Position* _Last, Position* _Dest, std.PositionAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag) {
return (Position*)CopyRange(_First, _Last, _Dest);
}
public static unsafe Move* UninitializedCopyMoves(Move* _First, Move* _Last, Move* _Dest, std.MoveAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag) {
return (Move*)CopyRange(_First, _Last, _Dest);
}
public static unsafe void UninitializedFillPositions(Position* _First, uint _Count, Position* _Val, std.PositionAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag) {
for (; _Count != 0; _Count--) {
_First = (Position*)CopyRange(_Val, (byte*)_Val + 8, _First);
}
}
public static unsafe void UninitializedFillMoves(Move* _First, uint _Count, Move* _Val, std.MoveAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag) {
for (; _Count != 0; _Count--) {
_First = (Move*)CopyRange(_Val, (byte*)_Val + 16, _First);
}
}
public static unsafe void PushMove(std.MoveVector* self, Move* _Val) {
uint size = MoveVectorSize(self);
if (MoveVectorCapacity(self) <= size) {
// Half as much room again, and at least one more.
uint capacity = size + size / 2 + 1;
Move* first = (Move*)*(int*)((byte*)self + 4);
Move* storage = AllocateMoves((std.MoveAllocator*)self, capacity);
Move* last = UninitializedCopyMoves(first, (Move*)*(int*)((byte*)self + 8), storage, (std.MoveAllocator*)self);
if (first != null) {
DeallocateMoves((std.MoveAllocator*)self, first, size);
}
*(int*)((byte*)self + 4) = (int)storage;
*(int*)((byte*)self + 8) = (int)last;
*(int*)((byte*)self + 12) = (int)storage + (int)capacity * 16;
}
UninitializedFillMoves((Move*)*(int*)((byte*)self + 8), 1, _Val, (std.MoveAllocator*)self);
*(int*)((byte*)self + 8) += 16;
}
public static unsafe void IncrementLocaleReferences(int implementation) {
++*(int*)(implementation + 4);
}
public static unsafe std.SlotListNodes._Node* BuySlotListHead(std.SlotList* self) {
std.SlotListNodes._Node* node = AllocateNodes((std.NodeAllocator*)self, 1);
ConstructNodePointer((std.NodePointerAllocator*)self, NextNode(node), &node);
ConstructNodePointer((std.NodePointerAllocator*)self, PrevNode(node), &node);
return node;
}
public static unsafe void ClearSlotList(std.SlotList* self) {
std.SlotListNodes._Node* head = (std.SlotListNodes._Node*)*(int*)((byte*)self + 4);
std.SlotListNodes._Node* node = (std.SlotListNodes._Node*)*(int*)NextNode(head);
ConstructNodePointer((std.NodePointerAllocator*)self, NextNode(head), &head);
ConstructNodePointer((std.NodePointerAllocator*)self, PrevNode(head), &head);
*(int*)((byte*)self + 8) = 0;
while (node != head) {
std.SlotListNodes._Node* next = (std.SlotListNodes._Node*)*(int*)NextNode(node);
DeallocateNodes((std.NodeAllocator*)self, node, 1);
node = next;
}
}
public static unsafe void InsertSlots(std.SlotList* self, std.SlotList.iterator _Where, std.SlotList.const_iterator _First, std.SlotList.const_iterator _Last, std.forward_iterator_tag tag) {
std.SlotListNodes._Node* next = (std.SlotListNodes._Node*)*(int*)&_Where;
for (; SlotIteratorNotEqual(&_First, &_Last); *(int*)&_First = *(int*)NextNode(IteratorNode(&_First))) {
std.SlotListNodes._Node* prev = (std.SlotListNodes._Node*)*(int*)PrevNode(next);
std.SlotListNodes._Node* node = ConstructNode(AllocateNodes((std.NodeAllocator*)self, 1), next, prev, SlotIteratorValue(&_First));
*(int*)PrevNode(next) = (int)node;
*(int*)NextNode(prev) = (int)node;
*(int*)((byte*)self + 8) += 1;
}
}
public static unsafe void ConstructSlotsFrom(std.SlotList* self, std.SlotList.const_iterator _First, std.SlotList.const_iterator _Last, std.input_iterator_tag tag) {
std.SlotList.iterator end;
std.forward_iterator_tag forward;
InsertSlots(self, *SlotListEnd(self, &end), _First, _Last, forward);
}
}
