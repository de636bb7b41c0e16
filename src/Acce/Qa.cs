/*
 * Declares an empty class whose only member is a parameterless constructor that does nothing.
 */
namespace WELTERIX.Acce
{
    public class Qa
    {
        public Qa()
        {
        }
    }
}
