/*
 * Holds a rectangle as its top-left and bottom-right Vector corners.
 */
namespace HH{
	class Box{
		public Vector topLeft, bottomRight;
		public Box(Vector topLeft, Vector bottomRight){
			this.topLeft = topLeft;
			this.bottomRight = bottomRight;
		}
	}
}
