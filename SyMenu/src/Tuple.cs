/*
 * Minimal generic holders for one, two or three values in public fields. Each larger tuple derives
 * from the smaller one, so a Tuple<T1, T2, T3> can be passed where a Tuple<T1> is expected.
 */
using System;

namespace SyMenu
{
    public class Tuple<T1>
    {
        public T1 Param1;

        public Tuple(T1 t1)
        {
            this.Param1 = t1;
        }
    }
    

    public class Tuple<T1, T2> : Tuple<T1>
    {
        public T2 Param2;

        public Tuple(T1 t1, T2 t2) : base(t1)
        {
            this.Param2 = t2;
        }
    }

    public class Tuple<T1, T2, T3> : Tuple<T1, T2>
    {
        public T3 Param3;

        public Tuple(T1 t1, T2 t2, T3 t3)
            : base(t1, t2)
        {
            this.Param3 = t3;
        }
    }
}
