/*
 * Registers itself in RefManager on Awake and wraps the engine's asset and destroy calls.
 * LoadPrefab instantiates the loaded asset, LoadLocalSprite returns the sprite as loaded, and
 * DestroyGameObject picks DestroyImmediate or the deferred Destroy by its flag.
 */
using UnityEngine;

namespace Scripts.Manager
{
    /// <summary>
    /// Loads prefabs and sprites from Resources and destroys objects.
    /// </summary>
    public class ResourceManager : MonoBehaviour
    {
        void Awake()
        {
            RefManager.resourceManager = this;
        }

        public T LoadPrefab<T>(string path) where T : Object
        {
            return Object.Instantiate(Resources.Load<T>(path));
        }

        public Sprite LoadLocalSprite(string path)
        {
            return Resources.Load<Sprite>(path);
        }

        public void DestroyGameObject(GameObject obj, bool immediate)
        {
            if (immediate)
            {
                DestroyImmediate(obj);
            }
            else
            {
                Destroy(obj);
            }
        }
    }
}
