// Stand-ins for namespaces that the scripts name in a using directive but call nothing in: Prime31's
// plug-ins, Unity IAP (UnityEngine.Purchasing) and Photon's MonoBehaviour namespace (Photon).
namespace Prime31 { }
namespace UnityEngine.Purchasing { }
namespace Photon { }
