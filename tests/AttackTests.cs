/*
 * Tests an AttackSequence on its own by calling action once a tick and checking the shots it
 * queues in Program.game.newEnemyList. Each script is written to a temporary file as tick numbers
 * and volley names, with // comment lines and endLoop. Parallel runs are off because both test
 * classes replace the static Program.game and the console.
 */
using System;
using System.IO;
using System.Linq;
using HH;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AttackTests{
	CBasic attacker = new CBasic(), target = new CBasic();

	/// <summary>
	/// An attacker at (100,100) whose sequence reads the given script and aims at (400,300).
	/// </summary>
	AttackSequence sequence(string script){
		attacker.scriptfile = Path.GetTempFileName();
		File.WriteAllText(attacker.scriptfile, script);
		attacker.position = new Vector(100, 100);
		target.position = new Vector(400, 300);
		// A fresh Game for each script, so newEnemyList holds only this test's shots.
		Program.game = new Game();
		return attacker.atk = new AttackSequence(attacker, target);
	}

	static double degrees(Vector v){
		// Gives degrees in (-180, 180]; with y pointing down, 90 is straight down.
		return Math.Atan2(v.y, v.x) * 180 / Math.PI;
	}

	static void heads(double basis, double[] turns){
		Assert.Equal(turns.Length, Program.game.newEnemyList.Count);
		foreach(double turn in turns){
			// IEEERemainder wraps the difference into [-180, 180], so headings a whole turn apart
			// still match.
			Assert.Contains(Program.game.newEnemyList.Cast<CBasic>(), s => Math.Abs(Math.IEEERemainder(degrees(s.velocity) - basis - turn, 360)) < 1e-6);
		}
	}

	[Fact]
	public void firesTheNamedVolleyOnItsTickAndLoopsAtEndLoop(){
		AttackSequence atk = sequence("// comment\n3\n// comment\naim\n5\nendLoop\n");
		int[] counts = new int[8];
		for(int i = 0; i < counts.Length; i++){
			atk.action();
			counts[i] = Program.game.newEnemyList.Count;
		}
		// Shots come on calls 3 and 8: endLoop at tick 5 restarts the count, so tick 3 comes again
		// at 5 + 3 = 8.
		Assert.Equal(new[]{0, 0, 1, 1, 1, 1, 1, 2}, counts);
		Assert.IsType<EnemyBulletA>(Program.game.newEnemyList[0]);
	}

	[Theory]
	[InlineData("aim", false, new double[]{0})]
	[InlineData("threeWayAim", false, new double[]{0, 30, -30})]
	[InlineData("fourWayAim", false, new double[]{8, 24, -8, -24})]
	[InlineData("threeWayDown", true, new double[]{0, 30, -30})]
	[InlineData("threeWayDownMissile", true, new double[]{0, 30, -30})]
	public void volleysHeadAtTheTargetOrStraightDown(string method, bool down, double[] turns){
		sequence("1\n" + method + "\n").action();
		// The target lies (300, 200) from the attacker, about 33.7 degrees; down volleys start
		// from 90.
		heads(down ? 90 : degrees(new Vector(300, 200)), turns);
		foreach(CBasic shot in Program.game.newEnemyList){
			Assert.Equal(method == "threeWayDownMissile" ? typeof(EnemyMissile) : typeof(EnemyBulletA), shot.GetType());
			Assert.Equal(CBasic.CType.EnemyBullet, shot.kind);
			Assert.Equal((100.0, 100.0), (shot.position.x, shot.position.y));
		}
	}

	[Fact]
	public void spiralBarFiresSixBarsAndTurnsTheAimBy25(){
		AttackSequence atk = sequence("1\nspiralBar\n2\nspiralBar\n");
		// Kept by reference, because the test expects the sequence to turn this same vector by 25
		// degrees for each spiralBar: 90, then 115, then 140.
		Vector aim = atk.targetAimVector;
		atk.action();
		Assert.All(Program.game.newEnemyList.Cast<object>(), s => Assert.IsType<EnemyBar>(s));
		heads(90, new double[]{0, 60, 120, 180, 240, 300});
		Assert.Equal(115, degrees(aim), 6);
		Program.game.newEnemyList.Clear();
		atk.action();
		heads(115, new double[]{0, 60, 120, 180, 240, 300});
		Assert.Equal(140, degrees(aim), 6);
	}
}
