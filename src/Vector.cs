using System;
namespace HH{
	class Vector{
		public double x, y;
		public Vector(double x, double y){
			this.x = x;
			this.y = y;
		}
		public static Vector operator +(Vector a, Vector b){
			return new Vector(a.x + b.x, a.y + b.y);
		}
		public static Vector operator *(double k, Vector v){
			return new Vector(k * v.x, k * v.y);
		}
		/// <summary>
		/// Length 1, pointing from the first position to the second.
		/// </summary>
		public static Vector unitvector(Vector from, Vector to){
			return new Vector(to.x - from.x, to.y - from.y).unitvector();
		}
		public Vector unitvector(){
			double l = Math.Sqrt(x * x + y * y);
			return new Vector(x / l, y / l);
		}
		/// <summary>
		/// Turned by that many degrees; with y pointing down, a positive angle turns clockwise on
		/// screen.
		/// </summary>
		public Vector rot(double degrees){
			double r = degrees * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
			return new Vector(x * c - y * s, x * s + y * c);
		}
	}
}
