/*
 * Subclass of BaseImage that has no members of its own.
 */
namespace UnityEngine.UI
{
    public class CircleImage : BaseImage
    {
    }
}
