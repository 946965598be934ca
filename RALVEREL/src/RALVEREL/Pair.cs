/*
 * Serializable holder of two public values, created either empty with each value set to its type's
 * default or from two given values.
 */
using System;
 
 namespace RALVEREL
 {
    [Serializable]
    public class Pair<T1, T2> {
        public T1 First;
        public T2 Second;
         
        public Pair() { 
            First = default(T1);
            Second = default(T2);
        }
         
        public Pair(T1 first, T2 second) { 
            First = first;
            Second = second;
        }
    }
}
