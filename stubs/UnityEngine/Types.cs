// Stand-in for the Unity engine's value types, terrain, physics and UI components, and the Unity
// Ads namespace. Nothing is drawn or simulated: these hold the values the scripts set and read.
using System;
using System.Text;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }
        /// <summary>
        /// Prints each component in full, while Unity's Vector3.ToString rounds each one to a fixed
        /// number of decimals.
        /// </summary>
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    /// <summary>Holds its Euler angles, each wrapped into 0 to 360.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles { get; private set; }
        public static Quaternion Euler(Vector3 euler)
        {
            // Wraps each angle on its own, so Euler(100, 0, 0) reads back as (100, 0, 0) and
            // Euler(-30, 0, 0) as (330, 0, 0); Unity stores a rotation and may read it back as
            // another triple for the same turn, such as (80, 180, 180).
            return new Quaternion { eulerAngles = new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z)) };
        }
        static float Wrap(float angle) { return (angle % 360 + 360) % 360; }
        public override string ToString() { return eulerAngles.ToString(); }
    }

    public class Terrain : Behaviour
    {
        public TerrainData terrainData;
    }

    /// <summary>An alphamap of weights, indexed [y, x, layer]; layer 0 starts at 1.</summary>
    public class TerrainData : Object
    {
        public readonly int alphamapWidth, alphamapHeight, alphamapLayers;
        public Vector3 size;
        public readonly float[,,] alphamaps;

        public TerrainData(int width, int height, int layers, Vector3 size)
        {
            alphamapWidth = width;
            alphamapHeight = height;
            alphamapLayers = layers;
            this.size = size;
            alphamaps = new float[height, width, layers];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++) alphamaps[y, x, 0] = 1;
        }

        public void SetAlphamaps(int x, int y, float[,,] map)
        {
            if (x < 0 || y < 0 || y + map.GetLength(0) > alphamapHeight || x + map.GetLength(1) > alphamapWidth || map.GetLength(2) != alphamapLayers)
                throw new ArgumentException("SetAlphamaps: the patch at " + x + ", " + y + " lies outside the alphamap");
            for (int i = 0; i < map.GetLength(0); i++)
                for (int j = 0; j < map.GetLength(1); j++)
                    for (int k = 0; k < alphamapLayers; k++) alphamaps[y + i, x + j, k] = map[i, j, k];
        }

        /// <summary>Lists the painted cells: those whose layer 0 is no longer 1.</summary>
        public override string ToString()
        {
            var text = new StringBuilder(alphamapWidth + "x" + alphamapHeight + "x" + alphamapLayers + ", painted:");
            for (int y = 0; y < alphamapHeight; y++)
                for (int x = 0; x < alphamapWidth; x++)
                    if (alphamaps[y, x, 0] != 1)
                    {
                        text.Append(" " + x + "," + y + "=");
                        for (int k = 0; k < alphamapLayers; k++) text.Append((k > 0 ? "/" : "") + alphamaps[y, x, k]);
                    }
            return text.ToString();
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Animator : Behaviour { }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Sprite : Object { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>ControlSelection imports this namespace and uses nothing from it.</summary>
    public static class Advertisement { }
}
