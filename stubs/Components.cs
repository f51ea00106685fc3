// Stand-in for Unity's built-in components (not Unity): 2D bodies and box colliders, which
// Engine.cs moves and touches, and plain holders for what a renderer, an animator and audio would use.
using System;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        public float mass = 1f;

        public void AddForce(Vector2 force)
        {
            velocity.x += force.x / mass * Time.deltaTime;
            velocity.y += force.y / mass * Time.deltaTime;
        }
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
        public Vector2 size = new Vector2(1f, 1f);
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
        public GameObject gameObject;

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    /// <summary>No animation is played here; the speed is only kept.</summary>
    public class Animator : Component
    {
        public float speed = 1f;

        public void SetTrigger(string name)
        {
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>No sound is made here; Play only marks the source as playing.</summary>
    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    /// <summary>Nothing is rendered; the camera keeps its projection matrix, identity after a reset.</summary>
    public class Camera : Component
    {
        public Matrix4x4 projectionMatrix = Matrix4x4.identity;

        public void ResetWorldToCameraMatrix()
        {
        }

        public void ResetProjectionMatrix()
        {
            projectionMatrix = Matrix4x4.identity;
        }
    }

    public enum WrapMode
    {
        Default,
        Loop,
        PingPong
    }

    public struct Keyframe
    {
        public float time;
        public float value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    /// <summary>Linear between keys; past the last key it loops or ping-pongs as postWrapMode says.</summary>
    public class AnimationCurve
    {
        public Keyframe[] keys;
        public WrapMode postWrapMode;

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        public float Evaluate(float time)
        {
            Keyframe first = keys[0], last = keys[keys.Length - 1];
            float length = last.time - first.time;
            if (time > last.time && length > 0f && postWrapMode != WrapMode.Default)
            {
                float past = (time - first.time) % (postWrapMode == WrapMode.PingPong ? 2f * length : length);
                time = first.time + (past > length ? 2f * length - past : past);
            }
            for (int i = 1; i < keys.Length; i++)
            {
                if (time <= keys[i].time)
                {
                    float t = Math.Max(0f, (time - keys[i - 1].time) / (keys[i].time - keys[i - 1].time));
                    return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * t;
                }
            }
            return last.value;
        }
    }
}
