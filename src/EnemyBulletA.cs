namespace HH{
	class EnemyBulletA : Enemy{
		/// <summary>
		/// Frees the sound the Enemy constructor loaded and loads its own. It starts at the
		/// shooter's center and falls 7 per frame.
		/// </summary>
		public EnemyBulletA(CBasic c){
			position.x = c.position.x; position.y = c.position.y;
			graphicsHandle = DxLibDLL.DX.LoadGraph("bulletY.png");
			DxLibDLL.DX.DeleteSoundMem(destroySoundHandle);
			destroySoundHandle = DxLibDLL.DX.LoadSoundMem("EnemyBulletDestroySound_bosu18_b.wav");
			velocity.x = 0; velocity.y = 7;
			speed = 7;
			kind = CBasic.CType.EnemyBullet;
		}
	}
}
