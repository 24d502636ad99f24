// Working replacement for the few NGUI members the dialogs use (UILabel, UIButton, EventDelegate),
// written from its callers; it draws nothing.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text { get; set; } = "";
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>A click on the button: runs its onClick delegates in order.</summary>
    public void OnClick()
    {
        foreach (EventDelegate del in onClick.ToArray())
        {
            del.Execute();
        }
    }
}

/// <summary>Calls a method, by name, on a target; the method is looked up when the delegate runs.</summary>
public class EventDelegate
{
    private readonly MonoBehaviour target;
    private readonly string methodName;

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        this.target = target;
        this.methodName = methodName;
    }

    public static void Add(List<EventDelegate> list, EventDelegate del)
    {
        list.Add(del);
    }

    public void Execute()
    {
        if (!target.SendMessage(methodName))
        {
            Debug.LogError("EventDelegate: " + target.GetType() + " has no method " + methodName);
        }
    }
}
