using System.Runtime.InteropServices;

// Native-layout value types: no fields, every member is read and written by byte offset.
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Position { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Move { }
[StructLayout(LayoutKind.Sequential, Size = 92)] internal struct ChessBoard { }
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct check_checker { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct BishopMoves { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct RookMoves { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct QueenMoves { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct KingMoves { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct DirectionalMoves { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ServerApplication { }

namespace std {
[StructLayout(LayoutKind.Sequential, Size = 28)] internal struct String { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct PositionVector {
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct iterator { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct const_iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct MoveVector {
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct iterator { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct const_iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct SlotList {
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct iterator { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct const_iterator { }
}
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct SlotListNodes {
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct _Node { }
}
[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct logic_error { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct locale { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _Timevec { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Lockit { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Mutex { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _String_base { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct ios_base { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _Nonscalar_ptr_iterator_tag { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct input_iterator_tag { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct forward_iterator_tag { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct bidirectional_iterator_tag { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct d { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CharAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct PositionAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct MoveAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct StringVal { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct PositionVectorVal { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct MoveVectorVal { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct SlotAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct bc { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct bf { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct NodeAllocator { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct bl { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct NodePointerAllocator { }
}
