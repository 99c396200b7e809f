/*
 * Checks the TCP server entry point. One test runs Module.Main on a background thread with a free
 * loopback port, connects, reads the whole stream and replays it on a fresh board, checking each
 * move is legal and the console shows the matching ending. The other test expects Main to return 1
 * with no argument or an already bound port.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

public unsafe class ServerTests {
/// <summary>
/// Port 0 lets the system pick an unused port, which is released for Main to bind.
/// </summary>
static int FreePort() {
var listener = new TcpListener(IPAddress.Loopback, 0);
listener.Start();
int port = ((IPEndPoint)listener.LocalEndpoint).Port;
listener.Stop();
return port;
}

[Fact]
public void ServesOneWholeLegalGame() {
int port = FreePort(), result = -1;
var output = new StringWriter();
Console.SetOut(output);
var server = new Thread(() => result = Module.Main(new[] { port.ToString() }));
server.Start();
var client = new TcpClient();
// Retries every 100 ms while the server thread starts listening; after 100 failures the filter
// lets the exception escape.
for (int tries = 0; !client.Connected; tries++) {
try {
client.Connect(IPAddress.Loopback, port);
} catch (SocketException) when (tries < 100) {
Thread.Sleep(100);
}
}
var game = new MemoryStream();
client.GetStream().CopyTo(game);
Assert.True(server.Join(60000));
Assert.Equal(0, result);
byte[] bytes = game.ToArray();
// Each record is five bytes: four move bytes, then a game-over flag.
Assert.True(bytes.Length > 0 && bytes.Length % 5 == 0);
ChessBoard* board = ChessRulesTests.NewBoard();
for (int i = 0; i < bytes.Length; i += 5) {
var move = (bytes[i], bytes[i + 1], bytes[i + 2], bytes[i + 3]);
Assert.Contains(move, ChessRulesTests.Moves(board));
ChessRulesTests.Play(board, move.Item1, move.Item2, move.Item3, move.Item4);
Assert.Equal(Module.IsGameOver(board) ? 1 : 0, bytes[i + 4]);
}
Assert.True(Module.IsGameOver(board));
string ending = Module.IsCheckmate(board) ? "Checkmate." : Module.IsStalemate(board) ? "Stalemate." : "Draw.";
Assert.Contains(ending, output.ToString());
}

[Fact]
public void WithNoPortOrAPortInUseMainReturnsOne() {
Assert.Equal(1, Module.Main(new string[0]));
var listener = new TcpListener(IPAddress.Any, 0);
listener.Start();
try {
Assert.Equal(1, Module.Main(new[] { ((IPEndPoint)listener.LocalEndpoint).Port.ToString() }));
} finally {
listener.Stop();
}
}
}
