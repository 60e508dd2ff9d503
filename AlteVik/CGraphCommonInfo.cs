using System;
using System.Linq;

namespace AlteVik
{
    /// <summary>
    /// Chart axis options. Both auto flags start off, so X_Axis_Count and Y_Axis_Min/Y_Axis_Max
    /// apply until a flag is set.
    /// </summary>
    public class CGraphCommonInfo
    {
        /// <summary>
        ///         X축 선택적용
        ///         1. 방식 : Auto Check(CheckBox) 
        ///         2. System.Object 값 : Scanner에서 수신된 데이터
        /// </summary>
        public bool X_Axis_Auto = false;

        /// <summary>
        ///         X축 Count값(X_Axis.Count)
        ///         1. 방식 : NumericUpDown 값 
        ///         2. System.Object 값 : Ladis 는 NoData_Count, Brixel는 System.Windows.Forms.Timer (1초 Unit)
        ///     
        /// X_Axis_Count의 경우 
        /// 제품설치시 설정값이 있는 경우 해당 값을
        /// 명령어 수신시(500mS Cycle Check시 XML 파일을 Check해서)  설정값은 XML 저장 / 다시 공유 
        /// 기본값은 30(param.Default)
        ///         그래프상의 표시되는 데이터 갯수
        /// 
        /// CheckBox선택시에는 자동으로 계산 / 최근 수신 데이터를 통해서 할당 
        /// </summary>
        public int X_Axis_Count = 30;

        /// <summary>
        ///         Y축 선택적용
        ///         1. 방식 : Auto Check(CheckBox)
        ///         2. System.Object 값 : Scanner에서 수신된 데이터
        /// </summary>
        public bool Y_Axis_Auto = false;

        /// <summary>
        ///         Y축 최소값
        ///         1. 방식 : 메뉴에서 설정 
        ///         2. System.Object 값 : Double
        /// </summary>
        public double Y_Axis_Min = 0.0;

        /// <summary>
        ///         Y축 최대값
        ///         1. 방식 : 메뉴에서 설정
        ///         2. System.Object 값 : Double
        /// </summary>
        public double Y_Axis_Max = 20.0;

        /// <summary>
        /// Empty constructor, so a new instance keeps the field defaults: 30 points on X and a 0.0
        /// to 20.0 range on Y.
        /// </summary>
        public CGraphCommonInfo( )
        {

        }
    }
}
