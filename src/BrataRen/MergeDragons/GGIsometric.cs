/*
 * Applies the 2x2 linear map [A B; C D] to 2D grid vectors. GetPosition3D copies the mapped y into
 * z as well. The determinant field is static, so each new instance overwrites the value shared by
 * all of them.
 */
using UnityEngine;

namespace BrataRen.MergeDragons
{
	public class GGIsometric
	{
		public readonly float A;
		public readonly float B;
		public readonly float C;
		public readonly float D;

		private static float AD_minus_BC;

		public GGIsometric(float a, float b, float c, float d)
		{
			A = a;
			B = b;
			C = c;
			D = d;
			AD_minus_BC = A * D - B * C;
		}

		public Vector2 GetPosition2D(Vector2 vector)
		{
			var x = A * vector.x + B * vector.y;
			var y = C * vector.x + D * vector.y;
			return new Vector2(x, y);
        }

		public Vector3 GetPosition3D(Vector2 vector)
		{
			Vector2 vector2 = GetPosition2D(vector);
			// z repeats the mapped y.
			return new Vector3(vector2.x, vector2.y, vector2.y);
		}

		public override string ToString()
		{
			return string.Format("(A: {0}, B: {1}, C: {2}, D: {3})", A, B, C, D);
		}
	}
}
