// A plain stand-in for TextMeshPro, not the package: the text is kept, and told to the host.
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : Component
    {
        string shown;

        public string text
        {
            get { return shown; }
            set
            {
                shown = value;
                Engine.Log?.Invoke(gameObject.name + " says \"" + value + "\"");
            }
        }
    }
}
