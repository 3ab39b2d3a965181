// Stand-ins for LitJson and DOTween (DG.Tweening): the scripts import them and call nothing of them,
// and no registry serves them here.
namespace LitJson { }
namespace DG.Tweening { }
