using System.Collections;
using DxLibDLL;
namespace HH{
	class Program{
		public static Game game;
		public static void Main(){
			DX.DxLib_Init();
			game = new Game();
			// The enemies aim their AttackSequence at p1, so the ship comes first.
			game.p1 = new Player();
			game.enemyList.Add(new EnemyCGGS());
			game.enemyList.Add(new EnemySpiralDiverder());
			while(game.p1.isAlive && DX.ProcessMessage() == 0){
				frame();
			}
			DX.DxLib_End();
		}
		public static void frame(){
			DX.ClearDrawScreen();
			game.update();
			game.p1.update();
			foreach(CBasic c in game.enemyList)c.update();
			foreach(CBasic c in game.playerList)c.update();
			// Player shots hit enemies and bars, not enemy shots; anything of the enemies' hits the ship.
			foreach(CBasic shot in game.playerList){
				foreach(CBasic c in game.enemyList){
					if(c.kind == CBasic.CType.Enemy)hit(shot, c);
				}
			}
			foreach(CBasic c in game.enemyList)hit(c, game.p1);
			game.enemyList.AddRange(game.newEnemyList);
			game.newEnemyList.Clear();
			game.playerList.AddRange(game.newPlayerList);
			game.newPlayerList.Clear();
			sweep(game.enemyList);
			sweep(game.playerList);
			game.p1.draw();
			foreach(CBasic c in game.enemyList)c.draw();
			foreach(CBasic c in game.playerList)c.draw();
			DX.ScreenFlip();
		}
		/// <summary>
		/// Where the hitboxes of two live objects overlap, each takes the other's life as damage.
		/// </summary>
		static void hit(CBasic a, CBasic b){
			if(!a.isAlive || !b.isAlive)return;
			Box p = a.HitBoxABS, q = b.HitBoxABS;
			if(p.bottomRight.x < q.topLeft.x || q.bottomRight.x < p.topLeft.x)return;
			if(p.bottomRight.y < q.topLeft.y || q.bottomRight.y < p.topLeft.y)return;
			uint damage = a.life;
			hurt(a, b.life);
			hurt(b, damage);
		}
		static void hurt(CBasic c, uint damage){
			if(c.life > damage){
				c.life -= damage;
				return;
			}
			c.life = 0;
			c.isAlive = false;
			DX.PlaySoundMem(c.destroySoundHandle, DX.DX_PLAYTYPE_BACK);
		}
		static void sweep(ArrayList list){
			for(int i = list.Count - 1; i >= 0; i--){
				if(!((CBasic)list[i]).isAlive)list.RemoveAt(i);
			}
		}
	}
}
