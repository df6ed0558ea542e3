// A stand-in for the Unity engine: the components the scripts use, with no rendering, collision
// detection or animation clips behind them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Play keeps the state's name in currentState for the host to read.</summary>
    public class Animator : Component
    {
        public string currentState;

        public void Play(string stateName) => currentState = stateName;
    }

    public enum ForceMode
    {
        Acceleration,
    }

    public class Rigidbody : Component
    {
        public Vector3 angularVelocity;
        public float maxAngularVelocity = 7f;

        /// <summary>Adds torque times the step to angularVelocity (ForceMode.Acceleration), capped at maxAngularVelocity.</summary>
        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            angularVelocity += torque * Time.deltaTime;
            if (angularVelocity.magnitude > maxAngularVelocity)
            {
                angularVelocity = angularVelocity * (maxAngularVelocity / angularVelocity.magnitude);
            }
        }
    }

    /// <summary>A body of mass 1: the engine moves it by velocity each physics step.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 force) => velocity += force * Time.deltaTime;
    }

    public class Collider2D : Component
    {
    }

    public class Renderer : Component
    {
        public Material material { get; } = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public int sortingOrder;
        public int sortingLayerID;
    }

    /// <summary>A sorting layer of the project; layers lists Engine.sortingLayers in draw order.</summary>
    public struct SortingLayer
    {
        public int id { get; private set; }

        public static SortingLayer[] layers => Array.ConvertAll(Engine.sortingLayers, id => new SortingLayer { id = id });
    }

    public class Material
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();

        public void SetFloat(int nameID, float value) => floats[nameID] = value;
        public float GetFloat(int nameID) => floats.GetValueOrDefault(nameID);
    }

    public static class Shader
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        public static int PropertyToID(string name) => ids.TryGetValue(name, out int id) ? id : ids[name] = ids.Count + 1;
    }

    public class Sprite : Object
    {
    }

    public class Font : Object
    {
    }

    public class TextMesh : Component
    {
        public string text;
    }

    /// <summary>An orthographic camera on a screen of 1920 by 1080 pixels.</summary>
    public class Camera : Component
    {
        const float width = 1920f, height = 1080f;
        public float orthographicSize = 5f;

        /// <summary>The camera tagged "MainCamera".</summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = orthographicSize * 2f / height;
            return transform.position + new Vector3((position.x - width / 2f) * unitsPerPixel, (position.y - height / 2f) * unitsPerPixel, position.z);
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public abstract class PropertyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
