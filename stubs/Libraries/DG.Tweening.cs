// Replacement for the DOTween library's namespace (outside code that no registry serves):
// StorePage_BM names it and uses none of it.
namespace DG.Tweening
{
}
