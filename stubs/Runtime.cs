// Stand-in for the C and C++ runtime natives that Module calls.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct exception { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _s__ThrowInfo { }

internal unsafe partial class Module {
[DllImport("libc")]
static extern IntPtr mmap(IntPtr address, UIntPtr length, int protection, int flags, int fd, IntPtr offset);
// Pointers are kept in 4-byte fields, so every block comes from one arena mapped below 2^31.
const long ArenaSize = 1L << 28;
static byte* arena, arenaTop;
// Freed blocks by size, each with its size in the 8 bytes before it.
static readonly Dictionary<uint, Stack<IntPtr>> freeBlocks = new Dictionary<uint, Stack<IntPtr>>();
public static partial void* @new(uint size) {
size = (size + 15) & ~15u;
lock (freeBlocks) {
if (freeBlocks.TryGetValue(size, out Stack<IntPtr> blocks) && blocks.Count != 0) {
return (void*)blocks.Pop();
}
if (arena == null) {
// Read and write, private and anonymous, its pages taken only when touched.
arena = arenaTop = (byte*)mmap((IntPtr)0x10000000, (UIntPtr)ArenaSize, 3, 0x22 | 0x4000, -1, IntPtr.Zero);
if ((ulong)arena > 0x7fffffff - ArenaSize) {
throw new OutOfMemoryException("no memory below 2^31");
}
}
if (arenaTop + 8 + size > arena + ArenaSize) {
throw new OutOfMemoryException();
}
*(uint*)arenaTop = size;
arenaTop += 8 + size;
return arenaTop - size;
}
}
public static partial void delete(void* block) {
if (block == null) {
return;
}
uint size = *(uint*)((byte*)block - 8);
lock (freeBlocks) {
if (!freeBlocks.TryGetValue(size, out Stack<IntPtr> blocks)) {
freeBlocks[size] = blocks = new Stack<IntPtr>();
}
blocks.Push((IntPtr)block);
}
}
public static partial uint strlen(sbyte* str) {
uint length = 0;
while (str[length] != 0) {
length++;
}
return length;
}
public static partial void* memmove(void* destination, void* source, uint count) {
Buffer.MemoryCopy(source, destination, count, count);
return destination;
}
// An unseeded C rand: 0 to 32767, the same sequence every run.
static readonly Random random = new Random(1);
public static partial int rand() {
return random.Next(32768);
}
public static partial void ThrowStringLengthError(std._String_base* stringBase) {
throw new ArgumentOutOfRangeException(null, "string too long");
}
public static partial void ThrowStringRangeError(std._String_base* stringBase) {
throw new ArgumentOutOfRangeException(null, "invalid string position");
}
public static partial exception* ConstructException(exception* self) {
// No message.
*(int*)((byte*)self + 4) = 0;
return self;
}
// A C++ exception reaches .NET as an SEHException.
public static partial void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo) {
throw new SEHException();
}
}
