/*
 * Builds a sample enemy and loads a destruction sound for each new instance.
 */
using System;
namespace HH{
	class Enemy : CBasic{
		public enum Type{EnemySample,endRepeat}
		public Type type;
		public Enemy(){
			kind = CBasic.CType.Enemy;
			type = Type.EnemySample;
			destroySoundHandle = DxLibDLL.DX.LoadSoundMem("EnemyDestroySound_bom34.wav");
		}
	}
}
