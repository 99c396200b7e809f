// Stand-in for the ClanLib SDK: the members that Module calls, with sockets done by System.Net.Sockets.
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CL_ClanApplication { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CL_SetupCore { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CL_SetupNetwork { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CL_ConsoleWindow { }
// The port number at 0.
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CL_IPAddress { }
// The index of its Socket at 0, and its CL_OutputSource at 4.
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CL_Socket { }
// The index of the Socket it writes to at 0.
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CL_OutputSource { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CL_Slot_v0 { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CL_Slot_Generic { }
[StructLayout(LayoutKind.Sequential, Size = 1)] internal struct CL_Signal { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CL_Point { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CL_Pointf { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CL_Size { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CL_Sizef { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CL_Rect { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CL_Rectf { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct CL_Quad { }

internal unsafe partial class Module {
static CL_ClanApplication* application;
static readonly List<Socket> sockets = new List<Socket>();
public static partial CL_ClanApplication* ConstructClanApplication(CL_ClanApplication* self) {
application = self;
return self;
}
public static partial void DestroyClanApplication(CL_ClanApplication* self) {
application = null;
}
// Nothing to set up under .NET.
public static partial CL_SetupCore* ConstructSetupCore(CL_SetupCore* self, bool registerResources) {
return self;
}
public static partial CL_SetupNetwork* ConstructSetupNetwork(CL_SetupNetwork* self, bool registerResources) {
return self;
}
public static partial CL_ConsoleWindow* ConstructConsoleWindow(CL_ConsoleWindow* self, std.String* title, int width, int height) {
System.Console.Title = new string(StringCStr(title));
return self;
}
public static partial void DestroyConsoleWindow(CL_ConsoleWindow* self) {
}
public static partial CL_IPAddress* ConstructIPAddress(CL_IPAddress* self, std.String* port) {
*(int*)self = int.Parse(new string(StringCStr(port)));
return self;
}
static CL_Socket* KeepSocket(CL_Socket* self, Socket socket) {
sockets.Add(socket);
*(int*)self = *(int*)((byte*)self + 4) = sockets.Count - 1;
return self;
}
// TCP only, whatever the type.
public static partial CL_Socket* ConstructSocket(CL_Socket* self, int type, int protocol) {
return KeepSocket(self, new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp));
}
public static partial void BindSocket(CL_Socket* self, CL_IPAddress* address) {
sockets[*(int*)self].Bind(new IPEndPoint(IPAddress.Any, *(int*)address));
}
public static partial void Listen(CL_Socket* self, int backlog) {
sockets[*(int*)self].Listen(backlog);
}
public static partial CL_Socket* AcceptConnection(CL_Socket* self, CL_Socket* result) {
return KeepSocket(result, sockets[*(int*)self].Accept());
}
public static partial void DestroySocket(CL_Socket* self) {
sockets[*(int*)self].Close();
}
public static partial void WriteChar(CL_OutputSource* self, sbyte value) {
sockets[*(int*)self].Send(new byte[] { (byte)value });
}
public static partial void WriteBool(CL_OutputSource* self, bool value) {
sockets[*(int*)self].Send(new byte[] { value ? (byte)1 : (byte)0 });
}
}
