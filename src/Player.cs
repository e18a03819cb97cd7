/*
 * Moves the player from keypad input, fires shots on a cooldown and keeps it inside the screen.
 */
using DxLibDLL;
namespace HH{
	class Player : CBasic{
		public int Key;
		public Player(){
			position.x = 320;
			position.y = 400;
			graphicsHandle = DxLibDLL.DX.LoadGraph("Player.png");
		}
		public override void update(){
			Key = DxLibDLL.DX.GetJoypadInputState(DxLibDLL.DX.DX_INPUT_KEY_PAD1);
			if( (Key & DxLibDLL.DX.PAD_INPUT_UP)  > 0 )position.y -= 3;
			if( (Key & DxLibDLL.DX.PAD_INPUT_DOWN)  > 0 )position.y += 3;
			if( (Key & DxLibDLL.DX.PAD_INPUT_RIGHT)  > 0 )position.x += 3;
			if( (Key & DxLibDLL.DX.PAD_INPUT_LEFT)  > 0 )position.x -= 3;
			//攻撃判定
			if( (Key & DxLibDLL.DX.PAD_INPUT_1)  > 0 && timer==5){
				// The shot goes into newPlayerList, not the live list. Resetting timer to 0 means
				// the next shot comes five frames later.
				Program.game.newPlayerList.Add(new PlayerBulletA(this));
				timer=0;
			}
			if(timer<5){
				timer++;
			}
			// The clamp runs after movement, so x stays within 0 to 640 and y within 0 to 480.
			if(position.x<0)position.x = 0;
			if(position.x>640)position.x = 640;
			if(position.y<0)position.y = 0;
			if(position.y>480)position.y = 480;
		}
	}
}
