// A plain stand-in for Unity's UnityEngine.UI: musicClass only names the namespace, which has
// no types here and so resolves only when compiled with the scripts.
namespace UnityEngine.UI { }
