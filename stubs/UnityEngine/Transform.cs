// Stand-in for Unity's UnityEngine.Transform (the engine is not rebuilt here): parent/child order and positions.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            // World position here is just the sum of local positions up the parent chain. Unity
            // also applies each parent's rotation and scale, which this stub leaves out.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent => parentTransform;

        public Transform root => parentTransform == null ? this : parentTransform.root;

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public int GetSiblingIndex() => parentTransform != null ? parentTransform.children.IndexOf(this) : Scene.roots.IndexOf(gameObject);

        public void SetSiblingIndex(int index)
        {
            if (parentTransform == null)
            {
                if (!Scene.roots.Remove(gameObject)) return;
                Scene.roots.Insert(System.Math.Clamp(index, 0, Scene.roots.Count), gameObject);
                return;
            }
            var list = parentTransform.children;
            list.Remove(this);
            list.Insert(System.Math.Clamp(index, 0, list.Count), this);
        }

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == parentTransform) return;
            var world = position;
            var wasAsset = root.gameObject.asset;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Scene.roots.Remove(gameObject);
            parentTransform = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
            else
            {
                gameObject.asset = wasAsset;
                if (!wasAsset) Scene.roots.Add(gameObject);
            }
            // Only the world position is kept on reparenting, whereas Unity with
            // worldPositionStays also keeps world rotation and scale.
            if (worldPositionStays) position = world;
            Scene.RefreshTree(gameObject);
        }

        /// <summary>Unity turns a Transform into a RectTransform when a UI component needs one.</summary>
        internal static void SwapToRect(GameObject go)
        {
            var old = go.transform;
            var rect = new RectTransform { gameObject = go, localPosition = old.localPosition, localScale = old.localScale };
            rect.parentTransform = old.parentTransform;
            if (old.parentTransform != null) old.parentTransform.children[old.parentTransform.children.IndexOf(old)] = rect;
            rect.children.AddRange(old.children);
            foreach (var child in rect.children) child.parentTransform = rect;
            go.components[0] = rect;
        }
    }
}
