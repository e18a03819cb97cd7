/*
 * Builds enemy projectile patterns and two scripted enemies that fire them. An enemy's constructor
 * sets its script file name and then builds an AttackSequence aimed at Program.game.p1. Each
 * update first runs the base Enemy update and then advances that script one tick, which may call
 * one of the static AttackMethods by name. Each method creates projectiles at the attacker, sets
 * their velocities and adds them to Program.game.newEnemyList.
 */
using System;



namespace HH
{
    class AttackMethods
    {
        /// <summary>
        /// These names are the words a script file uses, looked up with Enum.Parse in
        /// AttackSequence.action; renaming one breaks scripts that use it, and a new one also needs
        /// a case there.
        /// </summary>
        public enum Method
        {
            threeWayAim, threeWayDown, threeWayDownMissile, fourWayAim, aim, spiralBar, endLoop
        }
        public static void threeWayAim(CBasic attacker, CBasic target)
        {

            EnemyBulletA bullet = new EnemyBulletA(attacker);
            EnemyBulletA bullet2 = new EnemyBulletA(attacker);
            EnemyBulletA bullet3 = new EnemyBulletA(attacker);

            // All three move at 5.2: one along the unit vector from attacker to target, two turned
            // by rot(30) and rot(-30).
            bullet.velocity = 5.2 * Vector.unitvector(attacker.position, target.position);
            bullet2.velocity = 5.2 * Vector.unitvector(attacker.position, target.position).rot(30);
            bullet3.velocity = 5.2 * Vector.unitvector(attacker.position, target.position).rot(-30);
            Program.game.newEnemyList.Add(bullet);
            Program.game.newEnemyList.Add(bullet2);
            Program.game.newEnemyList.Add(bullet3);
        }
        public static void threeWayDown(CBasic attacker, CBasic target)
        {
            // The target argument is replaced by CBasic.virtualCharacter(attacker), so the
            // character passed in is not used for aiming.
            target = CBasic.virtualCharacter(attacker);

            EnemyBulletA bullet = new EnemyBulletA(attacker);
            EnemyBulletA bullet2 = new EnemyBulletA(attacker);
            EnemyBulletA bullet3 = new EnemyBulletA(attacker);

            bullet.velocity = 5.2 * Vector.unitvector(attacker.position, target.position);
            bullet2.velocity = 5.2 * Vector.unitvector(attacker.position, target.position).rot(30);
            bullet3.velocity = 5.2 * Vector.unitvector(attacker.position, target.position).rot(-30);
            Program.game.newEnemyList.Add(bullet);
            Program.game.newEnemyList.Add(bullet2);
            Program.game.newEnemyList.Add(bullet3);
        }
        public static void threeWayDownMissile(CBasic attacker, CBasic target)
        {
            // Same spread as threeWayDown, but with EnemyMissile projectiles.
            target = CBasic.virtualCharacter(attacker);

            EnemyMissile bullet = new EnemyMissile(attacker);
            EnemyMissile bullet2 = new EnemyMissile(attacker);
            EnemyMissile bullet3 = new EnemyMissile(attacker);

            bullet.velocity = 5.2 * Vector.unitvector(attacker.position, target.position);
            bullet2.velocity = 5.2 * Vector.unitvector(attacker.position, target.position).rot(30);
            bullet3.velocity = 5.2 * Vector.unitvector(attacker.position, target.position).rot(-30);
            Program.game.newEnemyList.Add(bullet);
            Program.game.newEnemyList.Add(bullet2);
            Program.game.newEnemyList.Add(bullet3);
        }
        public static void fourWayAim(CBasic attacker, CBasic target)
        {


            EnemyBulletA bullet = new EnemyBulletA(attacker);
            EnemyBulletA bullet2 = new EnemyBulletA(attacker);
            EnemyBulletA bullet3 = new EnemyBulletA(attacker);
            EnemyBulletA bullet4 = new EnemyBulletA(attacker);

            // Offsets of ±8 and ±24 put no bullet on the direct line: the inner pair straddles it
            // 16 apart, and each outer bullet sits 16 further out.
            bullet.velocity = 5.2 * Vector.unitvector(attacker.position, target.position).rot(8);
            bullet2.velocity = 5.2 * Vector.unitvector(attacker.position, target.position).rot(24);
            bullet3.velocity = 5.2 * Vector.unitvector(attacker.position, target.position).rot(-8);
            bullet4.velocity = 5.2 * Vector.unitvector(attacker.position, target.position).rot(-24);
            Program.game.newEnemyList.Add(bullet);
            Program.game.newEnemyList.Add(bullet2);
            Program.game.newEnemyList.Add(bullet3);
            Program.game.newEnemyList.Add(bullet4);
        }
        public static void spiralBar(CBasic attacker, CBasic target)
        {


            EnemyBar bullet = new EnemyBar(attacker);
            EnemyBar bullet2 = new EnemyBar(attacker);
            EnemyBar bullet3 = new EnemyBar(attacker);
            EnemyBar bullet4 = new EnemyBar(attacker);
            EnemyBar bullet5 = new EnemyBar(attacker);
            EnemyBar bullet6 = new EnemyBar(attacker);



            // Six bars at speed 10, 60 apart, start from the attacker's stored targetAimVector,
            // not the target, so attacker.atk must exist.
            bullet.velocity = 10 * attacker.atk.targetAimVector.unitvector().rot(0);
            bullet2.velocity = 10 * attacker.atk.targetAimVector.unitvector().rot(60);
            bullet3.velocity = 10 * attacker.atk.targetAimVector.unitvector().rot(120);
            bullet4.velocity = 10 * attacker.atk.targetAimVector.unitvector().rot(180);
            bullet5.velocity = 10 * attacker.atk.targetAimVector.unitvector().rot(240);
            bullet6.velocity = 10 * attacker.atk.targetAimVector.unitvector().rot(300);

            // Turning the stored vector by 25 after each burst makes the next fan start 25 further
            // round; since the fan repeats every 60, the same orientation returns after 12 calls
            // (12 × 25 = 300 = 5 × 60).
            Vector rotated = attacker.atk.targetAimVector.rot(25);
            attacker.atk.targetAimVector.x = rotated.x;
            attacker.atk.targetAimVector.y = rotated.y;

            Program.game.newEnemyList.Add(bullet);
            Program.game.newEnemyList.Add(bullet2);
            Program.game.newEnemyList.Add(bullet3);
            Program.game.newEnemyList.Add(bullet4);
            Program.game.newEnemyList.Add(bullet5);
            Program.game.newEnemyList.Add(bullet6);

        }
        public static void aim(CBasic attacker, CBasic target)
        {

            EnemyBulletA bullet = new EnemyBulletA(attacker);

            // A single bullet straight at the target, at the same 5.2 speed as the spreads.
            bullet.velocity = 5.2 * Vector.unitvector(attacker.position, target.position);
            Program.game.newEnemyList.Add(bullet);
        }

    }
    delegate void attackMethodDelegate(CBasic attacker, CBasic target);
    class EnemyCGGS : Enemy
    {

        public EnemyCGGS()
        {
            type = Enemy.Type.EnemySample;
            // Every instance spawns at (120, 1).
            position.x = 120; position.y = 1; life = 5; speed = 0.2;
            velocity = new Vector(0.2, 0.1);
            graphicsHandle = DxLibDLL.DX.LoadGraph("EnemyCGGS.png");
            // scriptfile must be set before the AttackSequence is built, because its constructor
            // reads the file at once; the target is taken from Program.game.p1 at that moment.
            scriptfile = "AttackSequenceCGGS.txt";
            hitboxDiff = new Box(new Vector(-15, -15),
                new Vector(15, 15));

            atk = new AttackSequence(this, Program.game.p1);

        }

        public override void update()
        {


            base.update();

            // One script tick per update, so tick numbers in the script count update calls.
            atk.action();

        }

    }

    //スパイラル拡散
    class EnemySpiralDiverder : Enemy
    {
        public EnemySpiralDiverder()
        {
            type = Enemy.Type.EnemySample;
            // Same setup as EnemyCGGS, but with twice the life, half the speed and its own script.
            position.x = 120; position.y = 1; life = 10; speed = 0.1;
            velocity = new Vector(0.2, 0.1);
            graphicsHandle = DxLibDLL.DX.LoadGraph("EnemySpiralDiverder.png");
            scriptfile = "AttackSequenceSpiralDiverder.txt";
            hitboxDiff = new Box(new Vector(-15, -15),
                new Vector(15, 15));

            atk = new AttackSequence(this, Program.game.p1);

        }

        public override void update()
        {


            base.update();

            atk.action();

        }

    }

    class EnemyBar : Enemy
    {
        public EnemyBar(CBasic c)
        {
            // Starts at the spawning character's position; spiralBar then replaces the velocity
            // set here.
            position.x = c.position.x;
            position.y = c.position.y;
            graphicsHandle = DxLibDLL.DX.LoadGraph("EnemyBar.png");

            velocity.x = 0;
            velocity.y = 6;
            speed = 8;
            kind = CType.Enemy;
            type = Enemy.Type.EnemySample;
        }
        public EnemyBar()
        {


            position.x = 0;
            position.y = 0;
            graphicsHandle = DxLibDLL.DX.LoadGraph("EnemyBar.png");

            velocity.x = 0;
            velocity.y = 6;
            speed = 8;
            kind = CType.Enemy;
            type = Enemy.Type.EnemySample;
        }
    }
}
