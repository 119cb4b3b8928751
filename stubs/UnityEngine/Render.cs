// Stand-in for Unity's engine API (UnityEngine): rendering, animation and sound. Nothing is drawn or played;
// the members hold what the scripts set. A Sprite is an empty placeholder for the art, which is not in the repo.
namespace UnityEngine
{
    public class Sprite : Object { }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Does nothing in this stub; Unity's Play switches to the named state.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime) { }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
    }

    public class LineRenderer : Component
    {
        public bool enabled = true;
        /// <summary>
        /// Stores nothing here; Unity keeps the point.
        /// </summary>
        public void SetPosition(int index, Vector3 position) { }
    }
}
