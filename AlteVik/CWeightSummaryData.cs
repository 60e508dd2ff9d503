/*
 * A plain holder of five double fields and a long Count, with no logic.
 */
namespace AlteVik
{
    public class CWeightSummaryData
    {
       public double CurrentWeight;
       public double High;
       public double Low;
       public double Average;
       public double Deviation;
       public long Count;
    }
}
