using System.Collections;
namespace HH{
	class Game{
		public Player p1;
		public void update(){
			timer ++;
		}
		public int timer = 0;
		public ArrayList enemyList = new ArrayList();
		public ArrayList playerList = new ArrayList();
		/// <summary>
		/// Shots made during a frame wait in these lists and join the live lists at its end.
		/// </summary>
		public ArrayList newEnemyList = new ArrayList(); //次回にaddされる
		public ArrayList newPlayerList = new ArrayList();
		public GameTable table = new GameTable();
	}
}
