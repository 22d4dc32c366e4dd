using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the engine's part as a scene would: each test starts from an empty scene with nothing
/// saved; objects are made inactive, filled, then activated.
/// </summary>
public abstract class Escena
{
    protected Escena()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
    }

    protected static T Objeto<T>(string tag, Action<T> fill = null, bool activo = true) where T : Component, new()
    {
        GameObject o = new GameObject(tag);
        o.tag = tag;
        o.SetActive(false);
        T c = o.AddComponent<T>();
        fill?.Invoke(c);
        o.SetActive(activo);
        return c;
    }

    protected static asdmaster Master()
    {
        return Objeto<asdmaster>("asdmaster", m =>
        {
            m.isPC = true;
            m.androidCanvasasd = new GameObject("androidCanvas");
            m.arrgritos = new[] { m.gameObject.AddComponent<AudioSource>(), m.gameObject.AddComponent<AudioSource>() };
        });
    }

    // A collider on an object with that tag, at (x, y), to be delivered as a trigger.
    protected static Collider2D Cosa(string tag, float x = 0, float y = 0)
    {
        return Objeto<Collider2D>(tag, c => c.transform.position = new Vector3(x, y, 0));
    }

    protected static int EscenaActiva()
    {
        return SceneManager.GetActiveScene().buildIndex;
    }

    protected static void Frames(int n, float dt = 1 / 60f)
    {
        for (int i = 0; i < n; i++)
        {
            Engine.Frame(dt);
        }
    }

    protected static void Tecla(KeyCode key)
    {
        Input.Press(key);
        Engine.Frame(1 / 60f);
        Input.Release(key);
    }
}
