/*
 * Plain data types: a base class whose ownership flag starts true, and public-field vectors that
 * Utils copies to and from native structs.
 */
using System;

namespace BRIRETO.Project.Interop
{
	public class Object
	{
		protected bool mIamTheNativeOwner = true;
	}

	public class Vector2<T>
	{
		public T x;
		public T y;

		public Vector2()
		{
		}

		public Vector2(T x, T y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public class Vector3<T>
	{
		public T x;
		public T y;
		public T z;

		public Vector3()
		{
		}

		public Vector3(T x, T y, T z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
