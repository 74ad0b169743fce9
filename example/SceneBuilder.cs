using System.Collections.Generic;
using UnityEngine;

// Builds a scene as Unity loads one: the objects with their components and inspector references first,
// then Awake and OnEnable when the scene is activated; Start follows in the first frame.
public class SceneBuilder
{
    private readonly List<GameObject> objects = new List<GameObject>();
    private readonly HashSet<GameObject> hidden = new HashSet<GameObject>();

    public GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        // Every object starts inactive, so no Awake or OnEnable runs while references are still
        // being set; Activate turns them on.
        go.SetActive(false);
        if (parent)
        {
            go.transform.SetParent(parent.transform);
        }
        if (!active)
        {
            // A hidden object stays inactive through Activate; its components wake only when the
            // scene turns it on.
            hidden.Add(go);
        }
        objects.Add(go);
        return go;
    }

    public T Add<T>(string name, GameObject parent = null) where T : Component
    {
        return Obj(name, parent).AddComponent<T>();
    }

    // A UI panel that starts hidden (its CanvasGroup off), as the menus' panels do.
    public GameObject Panel(string name, GameObject parent = null)
    {
        var panel = Obj(name, parent);
        var canvasGroup = panel.AddComponent<CanvasGroup>();
        // Hidden only through the CanvasGroup; the object itself stays active, so it and its
        // children are activated like the rest.
        canvasGroup.alpha = 0;
        canvasGroup.interactable = false;
        canvasGroup.blocksRaycasts = false;
        return panel;
    }

    public static Sprite Sprite(string name)
    {
        return new Sprite { name = name };
    }

    public void Activate()
    {
        // In creation order: a parent passed to Obj already exists, so when the builder made it,
        // it is activated before its children.
        foreach (var go in objects)
        {
            if (!hidden.Contains(go))
            {
                go.SetActive(true);
            }
        }
    }
}
