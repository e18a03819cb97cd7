/*
 * Tests the frame loop through the DX class by feeding pad words on standard input, one line a
 * frame, and reading its draw, sound and flip lines from standard output. The constructor captures
 * output and sets up a fresh Game and Player. start runs Main, which builds its own game and stops
 * when input ends or the ship dies. frame plays one loop step on the game already set up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DxLibDLL;
using HH;
using Xunit;

public class FrameTests : IDisposable{
	TextWriter console = Console.Out;
	StringWriter output = new StringWriter();

	public FrameTests(){
		Console.SetOut(output);
		Program.game = new Game();
		Program.game.p1 = new Player();
	}

	public void Dispose(){
		Console.SetOut(console);
	}

	/// <summary>
	/// Runs the program's start on these frames of pad input and gives back its output lines.
	/// </summary>
	string[] start(IEnumerable<string> frames){
		// The closing newline makes the last frame a full line; after it ProcessMessage reads null
		// and Main's loop ends.
		Console.SetIn(new StringReader(string.Join("\n", frames) + "\n"));
		Program.Main();
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>
	/// Plays one frame of the loop on Program.game with this pad input.
	/// </summary>
	static void frame(string keys){
		Console.SetIn(new StringReader(keys + "\n"));
		// Program.frame never calls ProcessMessage, so the pad state must be loaded first.
		DX.ProcessMessage();
		Program.frame();
	}

	[Fact]
	public void theShipMovesAndFiresAndTheEnemiesFire(){
		string[] lines = start(Enumerable.Repeat("LEFT", 5).Concat(Enumerable.Repeat("1", 20)));
		Assert.Equal(25, lines.Count(l => l == "flip"));
		// The ship moves 3 pixels a frame: it is drawn at 305 after the first LEFT frame and at
		// 293 after the fifth, where its first shot also appears.
		Assert.Equal("draw Player.png 305 388", lines[0]);
		Assert.Contains("draw Player.png 293 388", lines);
		Assert.Contains("draw PlayerBulletA.png 293 388", lines);
		Assert.Contains(lines, l => l.StartsWith("draw EnemyCGGS.png"));
		Assert.Contains(lines, l => l.StartsWith("draw EnemySpiralDiverder.png"));
		Assert.Contains(lines, l => l.StartsWith("draw bulletY.png"));
		Assert.Contains(lines, l => l.StartsWith("draw EnemyBar.png"));
	}

	[Fact]
	public void theShipStaysOnTheScreen(){
		Player p1 = Program.game.p1;
		p1.position = new Vector(1, 479);
		frame("LEFT DOWN");
		// Each move is clamped to the screen, 0 to 640 across and 0 to 480 down.
		Assert.Equal((0.0, 480.0), (p1.position.x, p1.position.y));
		p1.position = new Vector(639, 1);
		frame("RIGHT UP");
		Assert.Equal((640.0, 0.0), (p1.position.x, p1.position.y));
	}

	[Fact]
	public void theShipFiresAtMostEveryFifthFrameWhile1IsHeld(){
		List<int> shots = new List<int>();
		for(int i = 1; i <= 18; i++){
			frame(i <= 7 ? "" : "1");
			if(Program.game.playerList.Count > shots.Count)shots.Add(i);
		}
		// Holding 1 from frame 8 gives a shot every fifth frame: 8, 13, 18.
		Assert.Equal(new[]{8, 13, 18}, shots);
	}

	[Fact]
	public void anObjectLeavingTheScreenIsDropped(){
		PlayerBulletA shot = new PlayerBulletA(Program.game.p1);
		shot.position.y = 5;
		Program.game.playerList.Add(shot);
		frame("");
		Assert.Empty(Program.game.playerList);
	}

	[Fact]
	public void aPendingObjectJoinsItsListAtTheFrameEnd(){
		EnemyBulletA shot = new EnemyBulletA(new CBasic());
		shot.position = new Vector(50, 50);
		Program.game.newEnemyList.Add(shot);
		frame("");
		Assert.Equal(new object[]{shot}, Program.game.enemyList.ToArray());
		Assert.Empty(Program.game.newEnemyList);
		// The shot joined after this frame's updates, so it has not moved yet; the next frame
		// moves it 7 down.
		Assert.Equal(50, shot.position.y);
		frame("");
		Assert.Equal(57, shot.position.y);
	}

	[Fact]
	public void firingUnderTheEnemiesBringsOneDownUntilTheShipIsHit(){
		string[] lines = start(Enumerable.Repeat("LEFT", 60).Concat(Enumerable.Repeat("1", 150)));
		int last = Array.FindLastIndex(lines, l => l.StartsWith("draw EnemyCGGS.png"));
		int flip = Array.IndexOf(lines, "flip", last);
		// The sound comes in the frame after the enemy's last drawing, because hurt plays it
		// during the hit and sweep removes the enemy before drawing.
		Assert.Contains("sound EnemyDestroySound_bom34.wav", lines.Skip(flip + 1).TakeWhile(l => l != "flip"));
		Assert.Contains("sound PlayerBulletDestroy_bosu18_a.wav", lines);
		Assert.False(Program.game.p1.isAlive);
		Assert.True(lines.Count(l => l == "flip") < 210);
	}

	[Fact]
	public void aShotWearsAnEnemyDownOnlyWhereTheirBoxesOverlap(){
		Enemy enemy = new Enemy();
		enemy.position = new Vector(100, 100);
		enemy.life = 5;
		PlayerBulletA shot = new PlayerBulletA(enemy), beside = new PlayerBulletA(enemy);
		shot.position.y = beside.position.y = 120;
		beside.position.x = 120;
		Program.game.enemyList.Add(enemy);
		Program.game.playerList.AddRange(new[]{shot, beside});
		frame("");
		Assert.Equal(5u, enemy.life);
		Assert.Equal(2, Program.game.playerList.Count);
		frame("");
		// The boxes are apart in the first frame. In the second, each takes the other's life, so
		// the enemy loses 1 and the shot, hit for 5, is swept.
		Assert.Equal(4u, enemy.life);
		Assert.True(enemy.isAlive);
		Assert.Equal(new object[]{beside}, Program.game.playerList.ToArray());
		Assert.Contains("sound PlayerBulletDestroy_bosu18_a.wav", output.ToString());
	}

	[Fact]
	public void aPlayerShotPassesAnEnemyShot(){
		EnemyBulletA enemyShot = new EnemyBulletA(new CBasic());
		enemyShot.position = new Vector(200, 200);
		enemyShot.velocity = new Vector(0, 0);
		PlayerBulletA shot = new PlayerBulletA(enemyShot);
		shot.position.y = 204;
		Program.game.enemyList.Add(enemyShot);
		Program.game.playerList.Add(shot);
		// Player shots are tested only against kind Enemy, so these overlapping shots both
		// survive.
		frame("");
		Assert.Equal(new object[]{enemyShot}, Program.game.enemyList.ToArray());
		Assert.Equal(new object[]{shot}, Program.game.playerList.ToArray());
	}
}
