internal unsafe partial class Module {
public static unsafe ServerApplication* ConstructServerApplication(ServerApplication* self) {
ConstructClanApplication((CL_ClanApplication*)self);
return self;
}
// A NUL-terminated copy of text, from @new.
public static unsafe sbyte* NewCString(string text) {
sbyte* chars = (sbyte*)@new((uint)text.Length + 1);
for (int i = 0; i < text.Length; i++) {
chars[i] = (sbyte)text[i];
}
chars[text.Length] = 0;
return chars;
}
// Waits on the port in argv[1] for one client, and sends it a game the back end plays against
// itself: for each move, from row, from column, to row, to column, then whether the game is over.
public static unsafe int ServerApplicationMain(ServerApplication* self, int argc, sbyte** argv) {
if (argc < 2) {
System.Console.WriteLine("Usage: Backend.exe PORT");
return 1;
}
CL_SetupCore setupCore;
CL_SetupNetwork setupNetwork;
CL_ConsoleWindow console;
std.String title, port;
CL_IPAddress address;
CL_Socket listener, client;
ConstructSetupCore(&setupCore, true);
ConstructSetupNetwork(&setupNetwork, true);
sbyte* name = NewCString("Chess back end");
ConstructString(&title, name);
delete(name);
ConstructConsoleWindow(&console, &title, 80, 25);
TidyString(&title);
ConstructSocket(&listener, 0, 0);
try {
ConstructString(&port, argv[1]);
ConstructIPAddress(&address, &port);
TidyString(&port);
BindSocket(&listener, &address);
Listen(&listener, 1);
AcceptConnection(&listener, &client);
} catch (System.Net.Sockets.SocketException e) {
System.Console.WriteLine(e.Message);
DestroySocket(&listener);
DestroyConsoleWindow(&console);
return 1;
}
ChessBoard* board = ConstructChessBoard((ChessBoard*)@new(92));
CL_OutputSource* output = (CL_OutputSource*)((byte*)&client + 4);
do {
std.MoveVector moves;
ConstructMoveVector(&moves);
GenerateMoves(board, &moves);
Move* move = (Move*)(*(int*)((byte*)&moves + 4) + rand() % (int)MoveVectorSize(&moves) * 16);
MakeMove(board, move);
for (int i = 0; i < 16; i += 4) {
WriteChar(output, (sbyte)*(int*)((byte*)move + i));
}
WriteBool(output, IsGameOver(board));
DestroyMoveVector(&moves);
} while (!IsGameOver(board));
System.Console.WriteLine(IsCheckmate(board) ? "Checkmate." : IsStalemate(board) ? "Stalemate." : "Draw.");
delete(board);
DestroySocket(&client);
DestroySocket(&listener);
DestroyConsoleWindow(&console);
return 0;
}
public static unsafe int Main(string[] args) {
// As the C runtime hands them on: the program's name, then the arguments.
sbyte** argv = stackalloc sbyte*[args.Length + 1];
argv[0] = NewCString("Backend.exe");
for (int i = 0; i < args.Length; i++) {
argv[i + 1] = NewCString(args[i]);
}
ServerApplication* application = ConstructServerApplication((ServerApplication*)@new(4));
int result = ServerApplicationMain(application, args.Length + 1, argv);
DestroyServerApplication(application);
delete(application);
return result;
}
}
