namespace AlteVik
{
    /// <summary>
    /// Data is typed as object, so a reader has to cast it according to DataKind.
    /// </summary>
    public class CRecvData
    { 
        /// <summary>
        /// 수신 Key
        /// </summary>
        public   string     ScaleKey;
        
        /// <summary>
        /// 차량무게데이터(1) or 버 무게 데이터(2) or SummaryData(3)
        /// </summary>
        public   int        DataKind;

        /// <summary>
        /// 수신 데이터
        /// Captually Automatic Weighting System 스펙 19페이지
        /// </summary>
        public   object     Data;
    }

}
