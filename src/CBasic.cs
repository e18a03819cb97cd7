/*
 * Holds the state every on-screen object shares: a center position, a velocity, hitbox and sprite
 * offsets relative to that center, life and an alive flag. Subclasses fill these in their
 * constructors. Each frame, update moves the object and checks it against the screen, and draw
 * renders its sprite at the offset position.
 */
namespace HH{
	class CBasic{//キャラたち
		public enum CType { Enemy, EnemyBullet,  Player, PlayerBullet, Item }

		public CType kind  = CType.Enemy;
		public Vector position; //[x,y] これは中心
		public Vector velocity;
		public Box hitboxDiff;
		public double speed;
		public double level; //多様性
		public uint life; //残機、弾ならダメージ値
		public bool isAlive;
		public int graphicsHandle;
		public int destroySoundHandle;
		public string scriptfile;
		public AttackSequence atk; //攻撃コマンド
		public Vector graphicPosition;
		public int timer= 0;//弾打つタイマ
		public CBasic(){
			position = new Vector(0,0);
			velocity = new Vector(0,0);
			hitboxDiff = new Box(new Vector(-2,-2),new Vector(2,2)); //当たり判定はデフォ4x4
			// An offset of -12 on both axes centers a 24x24 image on position.
			graphicPosition = new Vector(-12,-12); //デフォルトは24*24
			isAlive = true;
			life = 1;
		}
		public static CBasic virtualCharacter(CBasic somecharacter){//画面外のものの判定用
			CBasic re = new CBasic();
			// Builds a probe at the same x on the bottom edge, y 480.
			re.position = new Vector(somecharacter.position.x,480);
			re.velocity = new Vector(0,0);
			re.hitboxDiff = new Box(new Vector(-2,-2),new Vector(2,2));
			re.isAlive = true;
			re.life = 1;
			return re;
		}
		/// <summary>
		/// Adds the offsets to the center, so position (100,50) gives a box from (98,48) to
		/// (102,52).
		/// </summary>
		public Box HitBoxABS{get{return new Box(position + hitboxDiff.topLeft,  position + hitboxDiff.bottomRight);} }
		public Vector graphicPositionABS{get{return position + graphicPosition;} }
		public virtual void update(){
			position += velocity;
			// Clears isAlive once the new position leaves the 640x480 area.
			isInScreen();
		}
		public void draw(){ //バックグラウンドも
			DxLibDLL.DX.DrawGraph( (int)graphicPositionABS.x , (int)graphicPositionABS.y , graphicsHandle , 1);
		}

		//判定系
		public bool isInScreen(){ //画面内判定
			// Once isAlive is false it stays false; the bounds are inclusive.
			if(!isAlive)return false;
			if(position.x >= 0 && position.x <= 640 && position.y>=0 && position.y<=480){
				return isAlive=true;
			}else{
				return isAlive=false;
			}
		}
	}
}
