// 083 was written for Unity 4 (Microsoft.Practices.Unity); the served Unity 5 holds the same
// container under the namespace Unity. Unity.Configuration keeps Microsoft.Practices.Unity.Configuration.
global using Unity;

namespace Microsoft.Practices.Unity
{
}
