/*
 * A plain mutable pair whose two public fields hold values of independent types; the parameterless
 * constructor leaves both at their defaults.
 */
using UnityEngine;

namespace Planet.Tools
{
    public class Couple<T,S>
    {
        public T First;
        public S Second;
        public Couple(T first,S second)
        {
            First = first;
            Second = second;
        }
        public Couple()
        {
            First = default(T);
            Second = default (S);
        }
    }
}
