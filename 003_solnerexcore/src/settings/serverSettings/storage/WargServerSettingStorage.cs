using UnityEngine;

namespace solnerex.core.settings.serverSettings.storage
{
	/// <summary>
	/// Scene object that runs start() when the engine starts it.
	/// </summary>
	public class WargServerSettingStorage : MonoBehaviour
	{
		private void Start()
		{
			start();
		}

		protected virtual void start()
		{
		}
	}
}
