/*
 * Named-event hub. AddListener appends a name and callback pair to the singleton's list. OnAction
 * invokes, in registration order, every callback whose name equals the event name, passing the
 * parameters along. A callback registered twice runs twice, and nothing here removes entries.
 */
using System.Collections.Generic;

public class Observer : MonoBehaviourSingleton<Observer>
{
	private struct Listener
	{
	    public string name;
	    public callback func;
	};

    List<Listener> listeners = new List<Listener>();

    public delegate void callback(string name, object param1 = null, object param2 = null, object param3 = null, func f = null);
	public delegate void func();

	public static void AddListener(string eventName, callback f)
	{
	    Listener lr = new Listener();
		lr.name = eventName;
		lr.func = f;
		Instance.listeners.Add(lr);
	}

    public static void OnAction(string name, object param1 = null, object param2 = null, object param3 = null, func f = null)
	{
	    var activeListeners = Instance.listeners.FindAll(q => q.name == name);
        foreach (var listener in activeListeners)
	    {
	        listener.func.Invoke(name, param1, param2, param3, f);
	    }
	}
}
