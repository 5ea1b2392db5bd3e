// Stand-in for the Unity parts that have no device here: sound, animation, particles, sprites and UI
// (UnityEngine.UI Text and Image). Nothing is played or drawn; each records what it was last told,
// so that a reader can see it.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void PlayOneShot(AudioClip p_clip)
        {
            clip = p_clip;
        }
    }

    public class Animator : Behaviour
    {
        public string currentState;

        public void Play(string p_stateName)
        {
            currentState = p_stateName;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Clear()
        {
            isPlaying = false;
        }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
        public Color color = Color.white;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1f;
        public Color color = Color.white;
        public Sprite sprite;
        public Sprite overrideSprite;
    }
}
