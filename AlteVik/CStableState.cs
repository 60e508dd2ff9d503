/*
 * Holds two public flags, Stable and CheckZero, with no behaviour.
 */
namespace AlteVik
{
    public class CStableState
    {
        public bool Stable;
        public bool CheckZero;
    }
}
