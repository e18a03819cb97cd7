/*
 * Creates a shot at the shooter's center that rises 8 per frame with a 10x10 hitbox. Its update
 * only moves it and checks the screen.
 */
namespace HH{
	class PlayerBulletA : CBasic{
		public PlayerBulletA(CBasic p){
			position.x = p.position.x; position.y = p.position.y;
			graphicsHandle = DxLibDLL.DX.LoadGraph("PlayerBulletA.png");
			destroySoundHandle = DxLibDLL.DX.LoadSoundMem("PlayerBulletDestroy_bosu18_a.wav");
			velocity.x = 0; velocity.y = -8;
			kind = CBasic.CType.PlayerBullet;
			hitboxDiff = new Box(new Vector(-5,-5),new Vector(5,5));
		}
		public override void update(){
			base.update();
		}
	}
}
