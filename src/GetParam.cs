/*
 * Reads named parameters from a remote script as a bool, int or float. Each getter starts a
 * request coroutine whose callback writes the response text into a local variable. The getter then
 * parses that variable and falls back to the given default when parsing fails.
 */
using UnityEngine;
using System.Collections;

public class GetParam : MonoBehaviourSingleton<GetParam>
{
	private const string ParamServerScript = "http://gameserver.example/life/GetParam.php?param=";

	public bool GetBool(string param, bool defaultvalue = false)
    {
        string stringResult = string.Empty;
		StartCoroutine(doGrabParam(param, (value) => {
			stringResult = value;
		}));

		bool result = false;
		// An empty or unparsable string gives defaultvalue.
		if(!bool.TryParse(stringResult, out result))
		{
			result = defaultvalue;
		}
        return result;
    }
	
	public int GetInt(string param, int defaultvalue = 0)
    {
		string stringResult = string.Empty;
		StartCoroutine(doGrabParam(param, (value) => {
			stringResult = value;
		}));
		
		int result = 0;
		if(!int.TryParse(stringResult, out result))
		{
			result = defaultvalue;
		}
        return result;
    }
	
	public float GetFloat(string param, float defaultvalue = 0)
    {
		string stringResult = string.Empty;
		StartCoroutine(doGrabParam(param, (value) => {
			stringResult = value;
		}));
		
		float result = 0;
		if(!float.TryParse(stringResult, out result))
		{
			result = defaultvalue;
		}
        return result;
    }
	
	private IEnumerator doGrabParam(string param, System.Action<string> result)
    {
        WWW GrabAttempt = new WWW(ParamServerScript + WWW.EscapeURL(param));
        yield return GrabAttempt;
        // After a request error or an empty body, the callback receives a fixed fallback string
        // instead of the response.
        if (GrabAttempt.error == null && GrabAttempt.text != null && GrabAttempt.text != string.Empty)
        {
            result(GrabAttempt.text);
    	}else{
			result("qwe");
		}
    }
}
