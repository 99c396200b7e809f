using System.Collections.Generic;
using Xunit;

public unsafe class ChessRulesTests {
// A starting board from @new, as the server makes it.
internal static ChessBoard* NewBoard() {
return Module.ConstructChessBoard((ChessBoard*)Module.@new(92));
}

// A board from @new holding only the given pieces (row, column, piece), with side to move.
static ChessBoard* Setup(int side, params int[] pieces) {
ChessBoard* board = NewBoard();
for (int i = 0; i < 64; i++) {
*((sbyte*)board + i) = 0;
}
for (int i = 0; i < pieces.Length; i += 3) {
*((sbyte*)board + pieces[i] * 8 + pieces[i + 1]) = (sbyte)pieces[i + 2];
if (pieces[i + 2] == 6 || pieces[i + 2] == -6) {
Module.ConstructPosition((Position*)((byte*)board + (pieces[i + 2] > 0 ? 64 : 72)), pieces[i], pieces[i + 1]);
}
}
*(int*)((byte*)board + 84) = side;
return board;
}

internal static void Play(ChessBoard* board, int fromRow, int fromColumn, int toRow, int toColumn) {
Move move;
Module.ConstructPosition((Position*)&move, fromRow, fromColumn);
Module.ConstructPosition((Position*)((byte*)&move + 8), toRow, toColumn);
Module.MakeMove(board, &move);
}

// The legal moves of the side to move, as (from row, from column, to row, to column).
internal static List<(int, int, int, int)> Moves(ChessBoard* board) {
std.MoveVector moves;
Module.ConstructMoveVector(&moves);
Module.GenerateMoves(board, &moves);
var list = new List<(int, int, int, int)>();
int* m = (int*)*(int*)((byte*)&moves + 4);
for (uint i = 0; i < Module.MoveVectorSize(&moves); i++, m += 4) {
list.Add((m[0], m[1], m[2], m[3]));
}
Module.DestroyMoveVector(&moves);
return list;
}

[Fact]
public void StartingPositionGivesWhiteTwentyMoves() {
ChessBoard* board = NewBoard();
var moves = Moves(board);
Assert.Equal(20, moves.Count);
Assert.Contains((1, 4, 3, 4), moves);
Assert.Contains((0, 6, 2, 5), moves);
Assert.False(Module.IsGameOver(board));
}

[Fact]
public void FoolsMateIsCheckmate() {
ChessBoard* board = NewBoard();
Play(board, 1, 5, 2, 5);
Play(board, 6, 4, 4, 4);
Play(board, 1, 6, 3, 6);
Play(board, 7, 3, 3, 7);
Assert.True(Module.IsCheckmate(board));
Assert.True(Module.IsGameOver(board));
Assert.True(Module.IsInCheck(board, 1));
Assert.False(Module.IsInCheck(board, -1));
Assert.False(Module.IsStalemate(board));
Assert.Empty(Moves(board));
}

[Fact]
public void KingWithNoMoveAndNotInCheckIsStalemate() {
// White: king f7, queen g5 to g6; black: king h8.
ChessBoard* board = Setup(1, 6, 5, 6, 4, 6, 5, 7, 7, -6);
Play(board, 4, 6, 5, 6);
Assert.True(Module.IsStalemate(board));
Assert.True(Module.IsDraw(board));
Assert.True(Module.IsGameOver(board));
Assert.False(Module.IsCheckmate(board));
Assert.Empty(Moves(board));
}

[Fact]
public void PinnedPieceKeepsToItsLineAndKingAvoidsAttackedSquares() {
// White: king e1, rook e2 pinned by the black rook on e8; the black rook on d8 holds the d file.
ChessBoard* board = Setup(1, 0, 4, 6, 1, 4, 4, 7, 4, -4, 7, 3, -4, 7, 7, -6);
var moves = Moves(board);
var rook = moves.FindAll(m => m.Item1 == 1);
Assert.Equal(6, rook.Count);
Assert.All(rook, m => Assert.Equal(4, m.Item4));
Assert.Contains((1, 4, 7, 4), rook);
Assert.Equal(new[] { (0, 4, 0, 5), (0, 4, 1, 5) }, moves.FindAll(m => m.Item1 == 0).ToArray());
// The knight on g3 holds e2 and f1, the pawn on c2 holds d1, the king on c3 holds d2.
Assert.Equal(new[] { (0, 4, 1, 5) }, Moves(Setup(1, 0, 4, 6, 2, 6, -2, 1, 2, -1, 2, 2, -6)).ToArray());
}

[Fact]
public void PawnOnTheFarRowBecomesAQueen() {
ChessBoard* board = Setup(1, 0, 4, 6, 6, 0, 1, 1, 1, -1, 7, 7, -6);
Play(board, 6, 0, 7, 0);
Assert.Equal(5, Module.GetPiece(board, 7, 0));
Assert.True(Module.IsInCheck(board, -1));
Play(board, 1, 1, 0, 1);
Assert.Equal(-5, Module.GetPiece(board, 0, 1));
Assert.True(Module.IsInCheck(board, 1));
}

[Fact]
public void FiftyQuietMovesDrawAndACaptureOrPawnMoveResetsTheCount() {
ChessBoard* board = NewBoard();
*(int*)((byte*)board + 88) = 49;
Play(board, 0, 6, 2, 5);
Assert.Equal(50, *(int*)((byte*)board + 88));
Assert.True(Module.IsDraw(board));
Assert.True(Module.IsGameOver(board));
Play(board, 6, 4, 4, 4);
Assert.Equal(0, *(int*)((byte*)board + 88));
Play(board, 0, 1, 2, 2);
Assert.Equal(1, *(int*)((byte*)board + 88));
Play(board, 7, 6, 5, 5);
Play(board, 2, 5, 4, 4);
Assert.Equal(0, *(int*)((byte*)board + 88));
}
}
