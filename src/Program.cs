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
			while(DX.ProcessMessage() == 0){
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
		static void sweep(ArrayList list){
			for(int i = list.Count - 1; i >= 0; i--){
				if(!((CBasic)list[i]).isAlive)list.RemoveAt(i);
			}
		}
	}
}
