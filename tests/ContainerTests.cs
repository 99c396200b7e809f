using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ContainerTests {
static string Text(std.String* s) {
return new string(Module.StringCStr(s), 0, (int)Module.StringSize(s));
}

[Fact]
public void StringAssignment() {
std.String s, t;
Module.ConstructString(&s, Module.NewCString("short"));
Assert.Equal("short", Text(&s));
Assert.True(Module.StringCStr(&s) == (sbyte*)&s + 4);
Module.AssignString(&s, Module.NewCString("sixteen or more characters"));
Assert.Equal("sixteen or more characters", Text(&s));
Assert.True(Module.StringCStr(&s) != (sbyte*)&s + 4);
Assert.Equal(0, Module.StringCStr(&s)[26]);
// From a part of itself: "or more".
Module.AssignString(&s, Module.StringData(&s) + 8, 7);
Assert.Equal("or more", Text(&s));
Module.ConstructString(&t, &s);
Assert.Equal("or more", Text(&t));
std.String* pt = &t;
Assert.Throws<ArgumentOutOfRangeException>(() => Module.AssignString(pt, pt, 8, 1));
Module.TidyString(&s);
Module.TidyString(&t);
}

[Fact]
public void VectorsTooLongThrowAsCxxExceptions() {
std.PositionVector positions;
std.MoveVector moves;
std.PositionVector* p = &positions;
std.MoveVector* m = &moves;
Assert.Throws<SEHException>(() => Module.BuyPositionVector(p, 536870912));
Assert.Throws<SEHException>(() => Module.BuyMoveVector(m, 268435456));
}

[Fact]
public void SlotListInsertsCopiesAndClears() {
std.SlotList a, b;
Module.ConstructSlotList(&a);
std.SlotListNodes._Node* head = Module.IteratorNode((std.SlotList.const_iterator*)((byte*)&a + 4));
CL_Slot_v0* slot = (CL_Slot_v0*)0x1234;
std.SlotListNodes._Node* node = Module.ConstructNode((std.SlotListNodes._Node*)Module.@new(12), head, head, &slot);
*(int*)head = *(int*)((byte*)head + 4) = (int)node;
std.SlotList.const_iterator first, last;
Module.ConstructSlotIterator(&first, node);
Module.SlotListEnd(&a, &last);
Module.ConstructSlotList(&b);
Module.ConstructSlotsFrom(&b, first, last);
std.SlotList.iterator end;
Module.InsertSlots(&b, *Module.SlotListEnd(&b, &end), first, last);
Assert.Equal(2, *(int*)((byte*)&b + 8));
std.SlotListNodes._Node* bhead = (std.SlotListNodes._Node*)*(int*)((byte*)&b + 4);
std.SlotListNodes._Node* second = (std.SlotListNodes._Node*)*(int*)((byte*)bhead + 4);
Assert.Equal(0x1234, *(int*)Module.NodeValue(second));
Assert.Equal((int)bhead, *(int*)second);
Module.DestroySlotList(&b);
Assert.Equal(0, *(int*)((byte*)&b + 8));
}
}
