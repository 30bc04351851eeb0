/*
 * Works like the Component version of FindDeep but starts from a GameObject and returns null if no
 * name matches. HasComponent reports whether GetComponent finds a T on that object itself.
 */
using UnityEngine;

public static class GameObjectExtensions
{
    public static GameObject FindDeep(this GameObject self, string name, bool includeInactive = false)
    {
        var transforms = self.GetComponentsInChildren<Transform>(includeInactive);
        foreach (var t in transforms)
        {
            if (t.name == name)
            {
                return t.gameObject;
            }
        }

        return default;
    }

    public static bool HasComponent<T>(this GameObject self) where T : Component
        => self.GetComponent<T>() != null;
}
