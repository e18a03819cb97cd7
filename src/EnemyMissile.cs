namespace HH{
	class EnemyMissile : Enemy{
		/// <summary>
		/// Starts at the shooter's center; the volley that fires it sets its velocity.
		/// </summary>
		public EnemyMissile(CBasic c){
			position.x = c.position.x; position.y = c.position.y;
			graphicsHandle = DxLibDLL.DX.LoadGraph("EnemyMissile.png");
			kind = CBasic.CType.EnemyBullet;
		}
	}
}
