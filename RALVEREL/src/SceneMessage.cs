/*
 * Builds a ClientInfo2 aimed at the Scene target, carrying the action's name as param and an
 * optional value's text as msg.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneMessage : ClientInfo2
{
    public enum SceneAction
    {
        load = 1,
        start = 2,
        destory = 3,
    }

    //--- json
    public string msg;
    public SceneMessage (SceneAction status, object _type)
    {
        type = ClientInfo2.NavigationTarget.Scene;

        // ToString gives the member name, such as "load", not 1.
        param = status.ToString();

        if (_type != null)
        {
            msg = _type.ToString();
        }
    }

}
