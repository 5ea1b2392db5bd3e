using UnityEngine;

public class ZSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T s_instance;

    // The scene's T if there is one, else a new GameObject with a T.
    public static T Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = FindObjectOfType<T>();
            }
            if (s_instance == null)
            {
                s_instance = new GameObject(typeof(T).Name).AddComponent<T>();
            }
            return s_instance;
        }
    }
}
