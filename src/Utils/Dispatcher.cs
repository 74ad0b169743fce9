using System;
using System.Collections.Generic;
using UnityEngine;

// Runs actions handed in from other threads on the main thread, in the frame loop.
public class Dispatcher : MonoBehaviour
{
    public static Dispatcher Instance { get; private set; }

    private readonly Queue<Action> actions = new Queue<Action>();

    void Awake()
    {
        Instance = this;
    }

    public void Invoke(Action action)
    {
        lock (actions)
        {
            actions.Enqueue(action);
        }
    }

    void Update()
    {
        while (true)
        {
            Action action;
            lock (actions)
            {
                if (actions.Count == 0)
                {
                    return;
                }
                action = actions.Dequeue();
            }
            action();
        }
    }
}
