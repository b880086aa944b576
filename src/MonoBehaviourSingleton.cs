using UnityEngine;

/// <summary>
/// Lazily finds or creates the single instance of T and keeps it across scene loads.
/// </summary>
public class MonoBehaviourSingleton<T> : MonoBehaviour where T: MonoBehaviour
{
	private static object mLock = new object();
	private static T mInstance;
	public static T Instance
	{
		get {
			// Only the first access searches the scene; later calls return the cached instance.
			lock (mLock) {
				if ( mInstance == null) {

					// find all
					T[] instances = FindObjectsOfType (typeof(T)) as T[];

					// if there are no instances - create one
					if ((instances == null) || (instances.Length == 0)) {
						GameObject singleton = new GameObject ("(Singleton) "+ typeof(T));
						mInstance = singleton.AddComponent<T>();
					} else {
						if (instances.Length > 1) {
							Debug.LogWarning ("[Singleton]: There is more than one instance of `" + typeof(T) + "` in your scene. Destroying all, keeping only one...");
							// destroy all instances except the first one:
							for (int i = 1; i < instances.Length; i++) {
								// Destroys the extra components, not their GameObjects.
								Destroy (instances [i]);
							}
						}
						// set the first one found as a mInstance.
						mInstance = instances [0];
					}

					// Make the thing persistant! Don't destroy it accross all scenes.
					DontDestroyOnLoad (mInstance);
	
				}
			}
			return mInstance;
		}
	}
	public void Ping()
	{

	}


	protected virtual void Awake()
	{
		// Touching the instance from Awake lets subclasses register early.
		(Instance as MonoBehaviourSingleton<T>).Ping ();
	}

}
