/*
 * Declares four inspector attributes deriving from Unity's PropertyAttribute; each constructor
 * only stores its argument in a readonly field for drawer or editor code to read, except
 * TrackballGroupAttribute, which stores nothing.
 */
namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// Used to wrap an inspector field into an property (thus a setter/getter pair).
    /// </summary>
    public sealed class GetSetAttribute : PropertyAttribute
    {
        public readonly string name;
        /// <summary>
        /// Left false by the constructor and, unlike name, still writable after the attribute is
        /// built.
        /// </summary>
        public bool dirty;

        public GetSetAttribute(string name)
        {
            this.name = name;
        }
    }

    public sealed class MinAttribute : PropertyAttribute
    {
        public readonly float min;

        public MinAttribute(float min)
        {
            this.min = min;
        }
    }

    public sealed class TrackballAttribute : PropertyAttribute
    {
        public readonly string method;

        public TrackballAttribute(string method)
        {
            this.method = method;
        }
    }

    public sealed class TrackballGroupAttribute : PropertyAttribute
    {
        public TrackballGroupAttribute()
        {
        }
    }
}
