/*
 * Keeps a value clamped to bounds that can be set only inside the fixed min and max. Value is
 * clamped to the current bounds, LBound and UBound are clamped to min..max, and ResetBound
 * restores the full range. The constructor's value is not clamped.
 */
using System;

namespace speaker1x2
{
    class CObject<T> where T : IComparable
    {
        public CObject(T max, T val, T min)
        {
            _max = max;
            _min = min;
            _ub = max;
            _lb = min;
            _value = val;
        }
        public void ResetBound()
        {
            _ub = _max;
            _lb = _min;
        }
        public T LBound { set { _lb = OutputLimit(value, _min, _max); } }
        public T UBound { set { _ub = OutputLimit(value, _min, _max); } }

        /// <summary>
        /// Setting Max also moves the upper bound, without clamping either one and without
        /// re-clamping Value.
        /// </summary>
        public T Max { get { return _max; } set { _ub = _max = value; } }
        T OutputLimit(T val, T min, T max)
        {
            T r = val.CompareTo(min) <0 ? min : val;
            r = r.CompareTo(max)>0 ? max : r;
            return r;
        }
        private T _max;
        private T _value;
        private T _min;
        private T _lb;
        private T _ub;
        public T Value
        {
            get { return _value; }
            set { _value = OutputLimit(value, _lb, _ub); }
        }
        public override string ToString() { return Value.ToString(); }

    }
}
