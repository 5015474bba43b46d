// Stand-in for the game engine, not the engine itself: the camera, 2D colliders, renderers and
// animator as the scripts in src/ use them. Nothing is rendered, simulated or animated. See
// README.md.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // Orthographic: the centre of the screen is the camera's x and y, and 2 * orthographicSize
    // spans Screen.height pixels.
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public float aspect { get; set; } = (float)Screen.width / Screen.height;
        public float nearClipPlane { get; set; } = 0.3f;

        public static Camera main => Player.Find<Camera>().FirstOrDefault(c => c.enabled);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 2f * orthographicSize / Screen.height;
            var centre = transform.position;
            return new Vector3(
                centre.x + (position.x - Screen.width / 2f) * unit,
                centre.y + (position.y - Screen.height / 2f) * unit,
                centre.z + position.z);
        }
    }

    // A 1x1 box centred on its object's position.
    public class Collider2D : Behaviour
    {
        internal bool Holds(Vector2 point) =>
            System.Math.Abs(point.x - transform.position.x) <= 0.5f && System.Math.Abs(point.y - transform.position.y) <= 0.5f;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        // The topmost (lowest z) enabled collider on an active object that holds the point.
        public static Collider2D OverlapPoint(Vector2 point) =>
            Player.Find<Collider2D>().Where(c => c.enabled && c.Holds(point)).OrderBy(c => c.transform.position.z).FirstOrDefault();

        // Only the zero direction that src/ uses: the collider at the origin.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D { collider = OverlapPoint(origin) };
    }

    public class Rigidbody2D : Component
    {
        public void MovePosition(Vector2 position) => transform.position = new Vector3(position.x, position.y, transform.position.z);
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; } = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class Material : Object
    {
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    }

    public class Sprite : Object
    {
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    // Parameters only: a trigger stays set until reset.
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetTrigger(string name) => parameters[name] = true;
        public void SetBool(string name, bool value) => parameters[name] = value;

        // Host side: read a bool or trigger, and clear a trigger.
        public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && value;
        public void ResetTrigger(string name) => parameters[name] = false;
    }
}
