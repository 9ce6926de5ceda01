/*
 * Keeps a serialized list of setter entries and calls Invoke on each of them in order. Each typed
 * AddListener overload wraps its delegate in a new NSetterData and appends it. The typed
 * RemoveListener overloads cast to Delegate and share one removal path.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LauncherManager.Variables
{
	[Serializable]
	public class NSetter
	{
		[SerializeField]
		private List<NSetterData> list = new List<NSetterData>();

		#region AddListener
		public void AddListener(Action<int> listener)
		{
			list.Add(new NSetterData(listener));
		}

		public void AddListener(Action<float> listener)
		{
			list.Add(new NSetterData(listener));
		}

		public void AddListener(Action<bool> listener)
		{
			list.Add(new NSetterData(listener));
		}

		public void AddListener(Action<string> listener)
		{
			list.Add(new NSetterData(listener));
		}

		public void AddListener(Action<Vector2> listener)
		{
			list.Add(new NSetterData(listener));
		}

		public void AddListener(Action<Vector3> listener)
		{
			list.Add(new NSetterData(listener));
		}

		public void AddListener(Action<Vector4> listener)
		{
			list.Add(new NSetterData(listener));
		}

		public void AddListener(Action<Quaternion> listener)
		{
			list.Add(new NSetterData(listener));
		}

		public void AddListener(Action<Rect> listener)
		{
			list.Add(new NSetterData(listener));
		}

		public void AddListener(Action<Color> listener)
		{
			list.Add(new NSetterData(listener));
		}

		/// <summary>
		/// Accepts a delegate of any type; nothing here checks its signature.
		/// </summary>
		public void AddListener(Delegate listener)
		{
			list.Add(new NSetterData(listener));
		}
		#endregion

		#region RemoveListener
		public void RemoveListener(Action<int> listener)
		{
			RemoveListener((Delegate)listener);
		}

		public void RemoveListener(Action<float> listener)
		{
			RemoveListener((Delegate)listener);
		}

		public void RemoveListener(Action<bool> listener)
		{
			RemoveListener((Delegate)listener);
		}

		public void RemoveListener(Action<string> listener)
		{
			RemoveListener((Delegate)listener);
		}

		public void RemoveListener(Action<Vector2> listener)
		{
			RemoveListener((Delegate)listener);
		}

		public void RemoveListener(Action<Vector3> listener)
		{
			RemoveListener((Delegate)listener);
		}

		public void RemoveListener(Action<Vector4> listener)
		{
			RemoveListener((Delegate)listener);
		}

		public void RemoveListener(Action<Quaternion> listener)
		{
			RemoveListener((Delegate)listener);
		}

		public void RemoveListener(Action<Rect> listener)
		{
			RemoveListener((Delegate)listener);
		}

		public void RemoveListener(Action<Color> listener)
		{
			RemoveListener((Delegate)listener);
		}

		/// <summary>
		/// Removes only the first entry flagged Dynamic whose listener equals the given delegate,
		/// so a listener added twice needs two calls. The result is true whether or not an entry
		/// was found.
		/// </summary>
		public bool RemoveListener(Delegate listener)
		{
			int index = list.FindIndex(delegate(NSetterData data)
			{
				return data.Dynamic && data.DynamicListener == listener;
			});

			if (index >= 0)
			{
				list.RemoveAt(index);
			}

			return true;
		}
		#endregion

		/// <summary>
		/// An entry added during Invoke first runs on the next Invoke, and an entry removed during
		/// Invoke still runs this time.
		/// </summary>
		public void Invoke()
		{
			// The entries are copied before the loop, so listeners may add or remove entries during
			// Invoke.
			NSetterData[] snapshot = list.ToArray();
			for (int n = 0, last = snapshot.Length; n < last; n++)
				snapshot[n].Invoke();
		}
	}
}
