/*
 * Generic holders of one to three public fields, each extending the smaller one so it can stand in
 * for it. Inside this namespace, the name hides System.Tuple.
 */
namespace SyMenu.Libraries.Entities.old
{
    public class Tuple<T1>
    {
        public T1 Param1;
        public Tuple(T1 t1)
        {
            Param1 = t1;
        }
    }

    public class Tuple<T1, T2> : Tuple<T1>
    {
        public T2 Param2;
        public Tuple(T1 t1, T2 t2)
            : base(t1)
        {
            Param2 = t2;
        }
    }

    public class Tuple<T1, T2, T3> : Tuple<T1, T2>
    {
        public T3 Param3;
        public Tuple(T1 t1, T2 t2, T3 t3)
            : base(t1, t2)
        {
            Param3 = t3;
        }
    }
}
