// Stand-in for the Unity 4 engine (UnityEngine), not Unity's code: sound, light, rendering, physics and
// the immediate-mode GUI, which records what it draws instead of drawing it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public float maxDistance = 500;
        public bool isPlaying;
        /// <summary>The clips given to PlayOneShot, for the host to read.</summary>
        public AudioClip[] oneShots = { };
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        /// <summary>
        /// Records the clip in oneShots and plays nothing, where Unity's PlayOneShot plays the clip
        /// and keeps no list; isPlaying is likewise only a flag that Play and Stop set.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { oneShots = [.. oneShots, clip]; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Light : Behaviour
    {
        public float range = 10;
        public float intensity = 1;
        public Color color = Color.white;
    }

    public class Camera : Behaviour
    {
        public float farClipPlane = 1000;
        public Color backgroundColor;
    }

    public class Animation : Behaviour
    {
        public bool isPlaying;
        public bool Play() => isPlaying = true;
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission = true;
        public Color startColor = Color.white;
    }

    public class TerrainData : Object
    {
        public float wavingGrassStrength;
    }

    public class Terrain : Behaviour
    {
        public TerrainData terrainData = new TerrainData();
    }

    public static class RenderSettings
    {
        public static Color ambientLight;
        public static Color fogColor;
        public static float fogDensity;
    }

    public enum FilterMode { Point, Bilinear }

    public class Texture : Object
    {
        public FilterMode filterMode = FilterMode.Bilinear;
    }

    public class Texture2D : Texture { }

    public class Material : Object
    {
        public Texture mainTexture;
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>(), scales = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public Vector2 GetTextureOffset(string propertyName) => offsets.GetValueOrDefault(propertyName);
        public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
        public Vector2 GetTextureScale(string propertyName) => scales.GetValueOrDefault(propertyName, new Vector2(1, 1));
    }

    public class Font : Object
    {
        public Material material = new Material { mainTexture = new Texture2D() };
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = { new Material() };
        /// <summary>
        /// Returns materials[0] itself, where reading material in Unity gives this renderer its own
        /// copy of the material.
        /// </summary>
        public Material material { get => materials[0]; set => materials[0] = value; }
    }

    public class Collider : Component
    {
        /// <summary>The box that rays hit, in the object's own space.</summary>
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class BoxCollider : Collider { }

    public class CharacterController : Collider
    {
        public CharacterController() { size = new Vector3(1, 2, 1); }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>
        /// Each collider on an active object is tested as a box of size around center, turned with
        /// its transform but never scaled; Unity tests a CharacterController as a capsule, uses
        /// each collider's true shape and layer, and skips colliders whose enabled flag is off.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = default;
            foreach (var gameObject in GameObject.scene)
                foreach (var component in gameObject.components)
                    if (component is Collider collider && gameObject.activeInHierarchy)
                    {
                        var toLocal = Quaternion.Inverse(collider.transform.rotation);
                        var from = toLocal * (origin - collider.transform.position) - collider.center;
                        var way = toLocal * direction.normalized;
                        float enter = float.NegativeInfinity, leave = float.PositiveInfinity;
                        for (int axis = 0; axis < 3; axis++)
                        {
                            float half = collider.size[axis] / 2, near = (-half - from[axis]) / way[axis], far = (half - from[axis]) / way[axis];
                            if (way[axis] == 0) (near, far) = (from[axis] < -half || from[axis] > half ? float.PositiveInfinity : float.NegativeInfinity, float.PositiveInfinity);
                            enter = Mathf.Max(enter, Mathf.Min(near, far));
                            leave = Mathf.Min(leave, Mathf.Max(near, far));
                        }
                        if (enter >= 0 && enter <= leave && enter <= distance)
                        {
                            distance = enter;
                            hitInfo.collider = collider;
                        }
                    }
            return hitInfo.collider != null;
        }
    }

    public enum TextAnchor { UpperLeft, UpperCenter }

    public class GUIStyle
    {
        public TextAnchor alignment;
    }

    public class GUISkin
    {
        public Font font;
        public GUIStyle label = new GUIStyle();
    }

    /// <summary>What a GUI call drew in the frame: a texture or a text, where on screen, in which colour.</summary>
    public record struct GUIDrawing(Texture texture, string text, Rect rect, Color color, int depth);

    public static class GUI
    {
        public static int depth;
        public static Color color = Color.white;
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static GUISkin skin = new GUISkin();
        /// <summary>What was drawn in the last frame, for the host to read.</summary>
        public static readonly List<GUIDrawing> drawn = new List<GUIDrawing>();

        static Rect OnScreen(Rect position)
        {
            var min = matrix.MultiplyPoint(new Vector3(position.xMin, position.yMin, 0));
            var max = matrix.MultiplyPoint(new Vector3(position.xMax, position.yMax, 0));
            return Rect.MinMaxRect(min.x, min.y, max.x, max.y);
        }

        public static void DrawTexture(Rect position, Texture image) { drawn.Add(new GUIDrawing(image, null, OnScreen(position), color, depth)); }
        public static void Label(Rect position, string text) { drawn.Add(new GUIDrawing(null, text, OnScreen(position), color, depth)); }

        public static bool Button(Rect position, string text)
        {
            Label(position, text);
            return Input.mouseClicked && OnScreen(position).Contains(Input.mouse);
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            var rect = OnScreen(position);
            if (!Input.mouseHeld || !rect.Contains(Input.mouse))
                return value;
            return Mathf.Clamp(leftValue + (Input.mouse.x - rect.xMin) / rect.width * (rightValue - leftValue), leftValue, rightValue);
        }
    }

    public static class Gizmos
    {
        public static Color color;
        /// <summary>
        /// Draws nothing, where Unity draws the sphere in the Scene view.
        /// </summary>
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}
