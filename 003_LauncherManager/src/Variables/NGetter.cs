/*
 * Holds a serialized list of getter entries and, while Enable is true, calls Invoke on each entry
 * in list order; otherwise Invoke does nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LauncherManager.Variables
{
	[Serializable]
	public class NGetter
	{
		[SerializeField]
		private List<NGetterData> list = new List<NGetterData>();

		[SerializeField]
		private bool enable = true;
		public bool Enable
		{
			get { return enable; }
			set { enable = value; }
		}

		public void Invoke()
		{
			if (!enable)
				return;

			for (int n = 0, last = list.Count; n < last; n++)
				list[n].Invoke();
		}
	}
}
