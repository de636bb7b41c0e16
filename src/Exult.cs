/*
 * An ArrayList subclass that carries a name string alongside its elements.
 */
using System;
using System.Collections;

namespace WELTERIX
{
    [Serializable]
    public class Exult : ArrayList
    {
        public string name;
        public Exult() { }
    }
}
