// A plain stand-in for Unity's UnityEngine.Audio, not the engine: a mixer keeps the parameters
// that it exposes.
using System.Collections.Generic;

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> exposed = new Dictionary<string, float>();

        public AudioMixer(params string[] exposedParameters)
        {
            foreach (string parameter in exposedParameters)
                exposed[parameter] = 0f;
        }

        // False for a name that this mixer doesn't expose.
        public bool SetFloat(string name, float value)
        {
            if (!exposed.ContainsKey(name))
                return false;
            exposed[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value)
        {
            return exposed.TryGetValue(name, out value);
        }
    }
}
