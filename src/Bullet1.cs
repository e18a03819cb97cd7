/*
 * An empty CBasic subclass that adds no state or behavior.
 */
namespace HH{
	class Bullet1 : CBasic{
		public Bullet1(){
		}
	}
}
