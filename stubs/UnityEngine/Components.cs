// Stand-in for the Unity components, assets and UI the scripts use (UnityEngine and UnityEngine.UI):
// plain data. No physics is simulated, nothing is drawn and no sound is played.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Texture2D : Object
    {
        public int width, height;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture };
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class PhysicsMaterial2D : Object { }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1, angularVelocity;
        public Vector2 velocity;
        public bool isKinematic;
        public void AddTorque(float torque) => angularVelocity += torque;
    }

    public class CircleCollider2D : Behaviour
    {
        public PhysicsMaterial2D sharedMaterial;
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Console.WriteLine("play " + name);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) => color = targetColor;
    }

    public class Button : Behaviour { }

    public class GridLayoutGroup : Behaviour
    {
        public Vector2 cellSize, spacing;
    }
}

namespace UnityEngine.SocialPlatforms
{
    // FbScript names this namespace; nothing in it is called.
    internal class Social { }
}
