/*
 * Quits the app when escape is released and keeps the screen from sleeping; it also declares an
 * empty MonoPInvokeCallbackAttribute that takes a Type.
 */
using System;
using UnityEngine;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	public MonoPInvokeCallbackAttribute(Type type)
	{
	}
}

public class App_activities : MonoBehaviour 
{

    void Start()
    {
        
    }

    void Update()
    {
        if (Input.GetKeyUp("escape"))
        {
            Application.Quit();
        }
        Screen.sleepTimeout = -1;
    }
}
