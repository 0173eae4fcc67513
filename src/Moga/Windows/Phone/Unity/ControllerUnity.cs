/*
 * Declares an empty internal class with no members or behavior.
 */
namespace Moga.Windows.Phone.Unity
{
    internal class ControllerUnity
    {
    }
}
