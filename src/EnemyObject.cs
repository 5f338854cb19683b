using System;
using UnityEngine;

/// <summary>
/// Plain data holder for one obstacle spawn; isCalled and prefab are left for the spawner to set.
/// </summary>
public class EnemyObject: UnityEngine.Object
{
		// Khởi tạo obj chướng ngại vật
		public EnemyObject(Vector3 position, int type)
		{
				this.position = position;
				this.type = type;
		}

		public Vector3 position;
		public int type;
		public bool isCalled;
		public GameObject prefab;
}
