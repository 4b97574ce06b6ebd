// Stand-in for Unity's UI module, which ShootScript only names.
namespace UnityEngine.UI { }
